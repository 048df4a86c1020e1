/*
 * Exposes the engine's document operations to managed callers as layers of overloads. Each
 * byte-array password overload converts the password to a string and calls the matching string
 * overload. Each Stream overload goes through ah_WorkStream and calls the path overload with
 * temporary file names. Only the path overloads reach the engine through m_AhToolkit. The
 * paper-size calls read the document loaded by inputOutline on the same instance, and mergeFile
 * writes what appendMergeFile has queued.
 */
using System;
using System.IO;
using System.Text;

namespace LanteTro
{
    /// <summary>
    /// The second half of the toolkit: document information, merge, change of information,
    /// outline input and output, paper size, encrypt dictionary entries and watermarks. A Stream
    /// input goes to the engine through a work stream, a Stream output is written to a temporary
    /// file and copied into the stream; both temporary files are deleted afterwards. A record is
    /// freed when its owner is collected, so each owner is kept alive until the engine is done.
    /// </summary>
    public partial class AhToolkit
    {
        /// <summary>
        /// Binary passwords map byte for byte onto Latin-1 characters.
        /// </summary>
        private static string binaryPassword(byte[] password, int length)
        {
            // A null password gives the empty string, and length is then ignored. Otherwise
            // exactly length bytes from index 0 are decoded, one character per byte, so byte 0xE9
            // becomes U+00E9. A length past the array end throws ArgumentOutOfRangeException.
            return password == null ? "" : Encoding.Latin1.GetString(password, 0, length);
        }

        public unsafe void getFileInfo(string inputPdf, string inputPassword, AhFileInfo fileInfo)
        {
            // The engine fills the record in place, so the results show in fileInfo only after
            // this call returns.
            m_AhToolkit->getFileInfo(inputPdf, inputPassword, fileInfo.getFileInfo());
            // This comes after the call so the owner stays reachable for the whole call. Moving it
            // before the call would let the record be freed while the engine still writes to it.
            GC.KeepAlive(fileInfo);
        }

        public unsafe void getFileInfo(string inputPdf, byte[] inputPassword, int length, AhFileInfo fileInfo)
        {
            getFileInfo(inputPdf, binaryPassword(inputPassword, length), fileInfo);
        }

        public void getFileInfo(Stream inputStream, string inputPassword, AhFileInfo fileInfo)
        {
            // The stream is copied from its current position. A failed copy throws AhToolException
            // with CANNOT_READ_PDF before the engine is called, and the temporary file is deleted
            // whether or not getFileInfo succeeds.
            ah_WorkStream.withInputStream(inputStream, path => getFileInfo(path, inputPassword, fileInfo));
        }

        public void getFileInfo(Stream inputStream, byte[] inputPassword, int length, AhFileInfo fileInfo)
        {
            getFileInfo(inputStream, binaryPassword(inputPassword, length), fileInfo);
        }

        /// <summary>
        /// Queues an input for mergeFile; param lists its pages, such as "1-3,5" (null or empty
        /// for all).
        /// </summary>
        public unsafe void appendMergeFile(string inputPdf, string inputPassword, string param)
        {
            // The queue lives in this engine instance, so each call adds to what earlier calls on
            // the same toolkit queued.
            m_AhToolkit->appendMergeFile(inputPdf, inputPassword, param);
        }

        public void appendMergeFile(string inputPdf, byte[] inputPassword, int length, string param)
        {
            appendMergeFile(inputPdf, binaryPassword(inputPassword, length), param);
        }

        public void appendMergeFile(Stream inputStream, string inputPassword, string param)
        {
            ah_WorkStream.withInputStream(inputStream, path => appendMergeFile(path, inputPassword, param));
        }

        public void appendMergeFile(Stream inputStream, byte[] inputPassword, int length, string param)
        {
            appendMergeFile(inputStream, binaryPassword(inputPassword, length), param);
        }

        public unsafe void mergeFile(string outputPdf, AhFileInfo setInfo)
        {
            m_AhToolkit->mergeFile(outputPdf, setInfo.getFileInfo());
            GC.KeepAlive(setInfo);
        }

        public void mergeFile(Stream outputStream, AhFileInfo setInfo)
        {
            // Path.GetTempFileName creates an empty file that the engine writes. Its contents are
            // copied into outputStream only if mergeFile returns normally, and the file is deleted
            // either way.
            ah_WorkStream.withOutputStream(outputStream, path => mergeFile(path, setInfo));
        }

        public unsafe void changeInformation(string inputPdf, string inputPassword, string outputPdf, AhFileInfo setInfo)
        {
            m_AhToolkit->changeInformation(inputPdf, inputPassword, outputPdf, setInfo.getFileInfo());
            GC.KeepAlive(setInfo);
        }

        public void changeInformation(string inputPdf, byte[] inputPassword, int length, string outputPdf, AhFileInfo setInfo)
        {
            changeInformation(inputPdf, binaryPassword(inputPassword, length), outputPdf, setInfo);
        }

        public void changeInformation(Stream inputStream, string inputPassword, Stream outputStream, AhFileInfo setInfo)
        {
            // The input is copied to disk before the output temporary file exists, so an
            // unreadable input stream fails without touching outputStream. On exit the output file
            // is deleted first, then the input file.
            ah_WorkStream.withInputStream(inputStream, input =>
                ah_WorkStream.withOutputStream(outputStream, output => changeInformation(input, inputPassword, output, setInfo)));
        }

        public void changeInformation(Stream inputStream, byte[] inputPassword, int length, Stream outputStream, AhFileInfo setInfo)
        {
            changeInformation(inputStream, binaryPassword(inputPassword, length), outputStream, setInfo);
        }

        /// <summary>
        /// Loads the document that the outline, paper-size and annotation calls work on.
        /// </summary>
        public unsafe void inputOutline(string inputPdf, string inputPassword)
        {
            m_AhToolkit->inputOutline(inputPdf, inputPassword);
        }

        public void inputOutline(string inputPdf, byte[] inputPassword, int length)
        {
            inputOutline(inputPdf, binaryPassword(inputPassword, length));
        }

        public unsafe void outputOutline(string outputPdf, AhFileInfo setInfo)
        {
            m_AhToolkit->outputOutline(outputPdf, setInfo.getFileInfo());
            GC.KeepAlive(setInfo);
        }

        public void outputOutline(Stream outputStream, AhFileInfo setInfo)
        {
            ah_WorkStream.withOutputStream(outputStream, path => outputOutline(path, setInfo));
        }

        public unsafe float getOutlinePaperSizeWidth(int page)
        {
            float width, height;
            // The engine returns both dimensions through pointers to these stack locals, so each
            // getter makes a full call and discards one of the two values.
            m_AhToolkit->getOutlinePaperSize(page, &width, &height);
            return width;
        }

        public unsafe float getOutlinePaperSizeHight(int page)
        {
            float width, height;
            m_AhToolkit->getOutlinePaperSize(page, &width, &height);
            return height;
        }

        /// <summary>
        /// The strings go into the /Encrypt dictionary of the next encrypted output as
        /// /name [(s1) (s2) ...].
        /// </summary>
        public unsafe bool addEncryptDictionaryData(string name, AhStringObject strings)
        {
            // The result is stored before KeepAlive so that strings stays reachable until the
            // native call has returned.
            bool result = m_AhToolkit->addEncryptDictionaryData(name, strings.getStringObject());
            GC.KeepAlive(strings);
            return result;
        }

        public unsafe void addPDFWaterMark(string inputPdf, string inputPassword, string waterPdf, string waterPassword,
            string outputPdf, AhWaterMarkInfo waterInfo, AhFileInfo setInfo)
        {
            m_AhToolkit->addPDFWaterMark(inputPdf, inputPassword, waterPdf, waterPassword, outputPdf,
                waterInfo.getWaterMarkInfo(), setInfo.getFileInfo());
            // Both records are kept alive until the one native call that reads them has returned.
            GC.KeepAlive(waterInfo);
            GC.KeepAlive(setInfo);
        }

        public void addPDFWaterMark(string inputPdf, byte[] inputPassword, int inputLength, string waterPdf, byte[] waterPassword,
            int waterLength, string outputPdf, AhWaterMarkInfo waterInfo, AhFileInfo setInfo)
        {
            // Each password is converted on its own, so a null array gives the empty string for
            // that document only.
            addPDFWaterMark(inputPdf, binaryPassword(inputPassword, inputLength), waterPdf,
                binaryPassword(waterPassword, waterLength), outputPdf, waterInfo, setInfo);
        }

        public void addPDFWaterMark(Stream inputStream, string inputPassword, Stream waterStream, string waterPassword,
            Stream outputStream, AhWaterMarkInfo waterInfo, AhFileInfo setInfo)
        {
            // Temporary files are set up in the order input, watermark, output, and are deleted in
            // reverse. A failure copying either input stream stops before outputStream is written.
            ah_WorkStream.withInputStream(inputStream, input =>
                ah_WorkStream.withInputStream(waterStream, water =>
                    ah_WorkStream.withOutputStream(outputStream, output =>
                        addPDFWaterMark(input, inputPassword, water, waterPassword, output, waterInfo, setInfo))));
        }

        public void addPDFWaterMark(Stream inputStream, byte[] inputPassword, int inputLength, Stream waterStream, byte[] waterPassword,
            int waterLength, Stream outputStream, AhWaterMarkInfo waterInfo, AhFileInfo setInfo)
        {
            addPDFWaterMark(inputStream, binaryPassword(inputPassword, inputLength), waterStream,
                binaryPassword(waterPassword, waterLength), outputStream, waterInfo, setInfo);
        }
    }
}
