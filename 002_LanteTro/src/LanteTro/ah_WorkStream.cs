using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace LanteTro
{
    /// <summary>
    /// A work stream: a 512-byte block whose first bytes hold the zero-terminated path of a
    /// temporary file that carries a Stream's contents, so that a Stream can be handed to the
    /// engine wherever it takes a file name.
    /// </summary>
    public unsafe struct ah_WorkStream
    {
        private fixed sbyte m_path[512];

        /// <summary>
        /// Copies the stream, from its current position, into a new temporary file and writes the
        /// file's path into workStream. Returns false when the stream cannot be read or the path
        /// does not fit.
        /// </summary>
        public static bool setStreamToAH_WorkStream(ah_WorkStream* workStream, Stream stream)
        {
            string path = null;
            try
            {
                path = Path.GetTempFileName();
                using (FileStream file = File.Create(path))
                {
                    stream.CopyTo(file);
                }
                byte[] name = Encoding.UTF8.GetBytes(path);
                if (name.Length >= sizeof(ah_WorkStream))
                {
                    File.Delete(path);
                    return false;
                }
                Marshal.Copy(name, 0, (IntPtr)workStream->m_path, name.Length);
                workStream->m_path[name.Length] = 0;
                return true;
            }
            catch (Exception e) when (e is IOException || e is NotSupportedException || e is UnauthorizedAccessException)
            {
                if (path != null)
                    File.Delete(path);
                return false;
            }
        }

        /// <summary>
        /// Deletes the temporary file named in workStream; a null block is ignored.
        /// </summary>
        public static void release(ah_WorkStream* workStream)
        {
            if (workStream != null && workStream->m_path[0] != 0)
                File.Delete(new string(workStream->m_path));
        }

        /// <summary>
        /// Hands the stream to use as a temporary file, then deletes the file and frees the block.
        /// </summary>
        internal static void withInputStream(Stream stream, Action<string> use)
        {
            ah_WorkStream* workStream = (ah_WorkStream*)Marshal.AllocHGlobal(sizeof(ah_WorkStream));
            *workStream = new ah_WorkStream();
            try
            {
                if (!setStreamToAH_WorkStream(workStream, stream))
                    throw new AhToolException(AH_ERROR_CODE.CANNOT_READ_PDF);
                use(new string(workStream->m_path));
            }
            finally
            {
                release(workStream);
                Marshal.FreeHGlobal((IntPtr)workStream);
            }
        }

        /// <summary>
        /// Lets use write a temporary file, copies that file into the stream and deletes it.
        /// </summary>
        internal static void withOutputStream(Stream stream, Action<string> use)
        {
            string path = Path.GetTempFileName();
            try
            {
                use(path);
                using (FileStream file = File.OpenRead(path))
                {
                    file.CopyTo(stream);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
