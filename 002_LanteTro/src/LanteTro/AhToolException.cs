/*
 * Couples a .NET exception with a native error record created from an AH_ERROR_CODE. The
 * constructor builds the record, getErrorCode and getErrorMessage read it back, and Dispose or the
 * finalizer frees it once. It derives from System.Exception, so it can be thrown and caught like
 * any other exception while holding the native record.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using TortaNixCP;



namespace LanteTro
{
    public class AhToolException : System.Exception
    {
        /// <summary>
        /// The native error record. Unlike the other wrappers, there is no parameterless
        /// constructor, so an instance always gets its record from a code.
        /// </summary>
        protected unsafe TortaNixCP.AhToolException* m_AhToolException;

        /// <summary>
        /// Never assigned in the constructor, so it starts at the default false.
        /// </summary>
        protected bool disposed;

        private unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native record is freed once, by Dispose or, failing that, by the finalizer.
            if (!disposed)
                AhToolException_delete(m_AhToolException);
            disposed = true;
        }

        ~AhToolException()
        {
            Dispose(false);
        }

        /// <summary>
        /// Not virtual, unlike Dispose in the other wrappers; it frees the record and suppresses
        /// the finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public unsafe AH_ERROR_CODE getErrorCode()
        {
            // The native code is cast back to AH_ERROR_CODE without a range check.
            return (AH_ERROR_CODE)AhToolException_getErrorCode(m_AhToolException);
        }

        /// <summary>
        /// Creates the native record that holds code and the message naming it.
        /// </summary>
        public unsafe AhToolException(AH_ERROR_CODE code)
        {
            // The code is passed as its int value.
            m_AhToolException = AhToolException_new((int)code);
        }

        public unsafe String getErrorMessage()
        {
            // A null message pointer becomes an empty string.
            return Marshal.PtrToStringUni(AhToolException_getErrorMessage(m_AhToolException)) ?? "";
        }

        //method to import from TortaNixCP
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhToolException_getErrorCode(TortaNixCP.AhToolException* value); 

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static TortaNixCP.AhToolException* AhToolException_new(int code);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhToolException_delete(TortaNixCP.AhToolException* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhToolException_getErrorMessage(TortaNixCP.AhToolException* value);
    }

}
