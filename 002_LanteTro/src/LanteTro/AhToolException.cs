using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using TortaNixCP;



namespace LanteTro
{
    /// <summary>
    /// Exception type that holds a native exception handle; the error code is read from the native
    /// side on each call and is not stored here.
    /// </summary>
    public class AhToolException : System.Exception
    {
        protected unsafe TortaNixCP.AhToolException* m_AhToolException;

        protected bool disposed;

        private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Casts the native int; a code with no named AH_ERROR_CODE member comes back as an unnamed
        /// enum value.
        /// </summary>
        public unsafe AH_ERROR_CODE getErrorCode()
        {
            return (AH_ERROR_CODE)AhToolException_getErrorCode(m_AhToolException);
        }

        //method to import from TortaNixCP
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        private unsafe extern static int AhToolException_getErrorCode(TortaNixCP.AhToolException* value); 
    }

}
