/*
 * Keeps a date, time and offset in a record owned by the native library, one int per field, set
 * and read by paired calls. The object creates the record and frees it once, through Dispose or
 * the finalizer. AhAnnotInfo and AhFileInfo fill or read the record through the pointer from
 * getDateInfo, and getDateString returns the stored date as text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using TortaNixCP;


namespace LanteTro
{    
    //PDF文件中嵌入的文档作成日 情报结构表
    //关于PDF文档作成日情报的保存、取得相关请参照AhTool类
    public class AhDateInfo : System.IDisposable
    {
        /// <summary>
        /// The native record this instance owns. It is set once in the constructor and not cleared
        /// by Dispose, so the object must not be used after disposal.
        /// </summary>
        protected unsafe TortaNixCP.AhDateInfo* m_AhDateInfo;

        //Boolean object for determining whether it is disposed
        protected bool disposed;

        //constructor
        public unsafe AhDateInfo()
        {
            m_AhDateInfo = AhDateInfo_new();

            // Starts false so the first Dispose, explicit or from the finalizer, frees the record.
            disposed = false;
        }

        /// <summary>
        /// Both disposal paths end here. The disposing flag does not change what is freed, because
        /// only the native record is held.
        /// </summary>
        private unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native record is freed once, by Dispose or, failing that, by the finalizer.
            if (!disposed)
                AhDateInfo_delete(m_AhDateInfo);
            disposed = true;
        }

        ~AhDateInfo()
        {
            // Runs only when Dispose was never called, since Dispose suppresses finalization.
            Dispose(false);
        }

        public virtual void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public unsafe void setYear(int year)
        {
            // Any int is passed through; this wrapper checks no calendar range for any field.
            AhDateInfo_setYear(m_AhDateInfo, year);
        }

        public unsafe int getYear()
        {
            return AhDateInfo_getYear(m_AhDateInfo);
        }

        public unsafe void setMonth(int month)
        {
            AhDateInfo_setMonth(m_AhDateInfo, month);
        }

        public unsafe int getMonth()
        {
            return AhDateInfo_getMonth(m_AhDateInfo);
        }

        public unsafe void setDay(int day)
        {
            AhDateInfo_setDay(m_AhDateInfo, day);
        }

        public unsafe int getDay()
        {
            return AhDateInfo_getDay(m_AhDateInfo);
        }

        public unsafe void setHour(int hour)
        {
            AhDateInfo_setHour(m_AhDateInfo, hour);
        }

        public unsafe int getHour()
        {
            return AhDateInfo_getHour(m_AhDateInfo);
        }

        public unsafe void setMin(int min)
        {
            AhDateInfo_setMin(m_AhDateInfo, min);
        }

        public unsafe int getMin()
        {
            return AhDateInfo_getMin(m_AhDateInfo);
        }

        public unsafe void setSec(int sec)
        {
            AhDateInfo_setSec(m_AhDateInfo, sec);
        }

        public unsafe int getSec()
        {
            return AhDateInfo_getSec(m_AhDateInfo);
        }

        public unsafe void setOffset(int offset)
        {
            // The offset is stored as a single int; its unit is decided on the native side.
            AhDateInfo_setOffset(m_AhDateInfo, offset);
        }

        public unsafe int getOffset()
        {
            return AhDateInfo_getOffset(m_AhDateInfo);
        }

        /// <summary>
        /// Hands out the raw pointer so the date getters and setters of AhAnnotInfo and AhFileInfo
        /// can pass this record to native calls. Ownership stays here, so the pointer is valid only
        /// until Dispose.
        /// </summary>
        public unsafe TortaNixCP.AhDateInfo* getDateInfo()
        {
            return m_AhDateInfo;
        }

        /// <summary>
        /// The date in PDF form, such as D:20200102030405+09'00'.
        /// </summary>
        public unsafe String getDateString()
        {
            // PtrToStringUni copies the native UTF-16 text, and a null pointer becomes an empty
            // string rather than null.
            return Marshal.PtrToStringUni(AhDateInfo_getDateString(m_AhDateInfo)) ?? "";
        }

        //method to import from TortaNixCP
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static TortaNixCP.AhDateInfo* AhDateInfo_new();

        /// <summary>
        /// Takes only a pointer from AhDateInfo_new. The disposed flag keeps this call to once per
        /// record.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhDateInfo_delete(TortaNixCP.AhDateInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhDateInfo_setYear(TortaNixCP.AhDateInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhDateInfo_getYear(TortaNixCP.AhDateInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhDateInfo_setMonth(TortaNixCP.AhDateInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhDateInfo_getMonth(TortaNixCP.AhDateInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhDateInfo_setDay(TortaNixCP.AhDateInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhDateInfo_getDay(TortaNixCP.AhDateInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhDateInfo_setHour(TortaNixCP.AhDateInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhDateInfo_getHour(TortaNixCP.AhDateInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhDateInfo_setMin(TortaNixCP.AhDateInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhDateInfo_getMin(TortaNixCP.AhDateInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhDateInfo_setSec(TortaNixCP.AhDateInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhDateInfo_getSec(TortaNixCP.AhDateInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhDateInfo_setOffset(TortaNixCP.AhDateInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhDateInfo_getOffset(TortaNixCP.AhDateInfo* value);

        /// <summary>
        /// Returns a raw pointer, so nothing is freed by the marshaller; the wrapper copies the
        /// text out.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhDateInfo_getDateString(TortaNixCP.AhDateInfo* value);
    }

}
