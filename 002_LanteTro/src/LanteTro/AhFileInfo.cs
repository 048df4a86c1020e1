/*
 * Keeps a PDF document's file-level properties in a record owned by the native library: version,
 * page count, password and permission flags, viewer preferences, text fields and dates. The
 * constructor creates the record, each accessor passes its pointer to one imported function, and
 * Dispose or the finalizer frees it once. Some properties, such as the page count, encryption type
 * and presence of an open owner password, can only be read. Others, such as the passwords and the
 * open action, can only be written. Binary passwords are copied into an unmanaged buffer for the
 * call, and dates go through an AhDateInfo's record.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using TortaNixCP;


namespace LanteTro
{
    //PDF文件附加情报结构表
    //对应文件情报获得相关请参照AhTool类
    public class AhFileInfo : System.IDisposable
    {
        /// <summary>
        /// The native record this instance owns. It is set once in the constructor and not cleared
        /// by Dispose, so no accessor may run after disposal.
        /// </summary>
        protected unsafe TortaNixCP.AhFileInfo* m_AhFileInfo;

        //Boolean object for determining whether it is disposed
        protected bool disposed;

        //constructor
        public unsafe AhFileInfo()
        {
            m_AhFileInfo = AhFileInfo_new();

            disposed = false;
        }

        /// <summary>
        /// Hands out the raw pointer for other native calls; it stays valid only until this object
        /// is disposed.
        /// </summary>
        public unsafe TortaNixCP.AhFileInfo* getFileInfo()
        {
            return m_AhFileInfo;
        }

        /// <summary>
        /// Both disposal paths end here, and the disposing flag does not change what is freed.
        /// </summary>
        private unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native record is freed once, by Dispose or, failing that, by the finalizer.
            if (!disposed)
                AhFileInfo_delete(m_AhFileInfo);
            disposed = true;
        }

        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~AhFileInfo()
        {
            Dispose(false);
        }

        public virtual void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public unsafe PDF_VERSION_TYPE getPdfVersion()
        {
            // The native int is cast to PDF_VERSION_TYPE without a range check, so an unnamed code
            // comes back as a bare numeric value.
            return (PDF_VERSION_TYPE)AhFileInfo_getPdfVersion(m_AhFileInfo);
        }

        public unsafe void setPdfVersion(PDF_VERSION_TYPE version)
        {
            AhFileInfo_setPdfVersion(m_AhFileInfo, (int)version);
        }

        public unsafe int getMaxPageNumber()
        { 
            // Read only: no setter for the page count exists.
            return AhFileInfo_getMaxPageNumber(m_AhFileInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getHaveUserPassword()
        {
            // The extern has no MarshalAs, so the value is marshalled as a 4-byte Win32 BOOL.
            return AhFileInfo_getHaveUserPassword(m_AhFileInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getHaveOwnerPassword()
        {
            return AhFileInfo_getHaveOwnerPassword(m_AhFileInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getHaveOpenOwnerPassword()
        {            
            // Read only, like the page count and the encryption type.
            return AhFileInfo_getHaveOpenOwnerPassword(m_AhFileInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getWebOptimize()
        {
            return AhFileInfo_getWebOptimize(m_AhFileInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getCopyPermission()
        {
            return AhFileInfo_getCopyPermission(m_AhFileInfo);
        }

        public unsafe void setCopyPermission([MarshalAs(UnmanagedType.U1)] Boolean permission)
        {
            AhFileInfo_setCopyPermission(m_AhFileInfo, permission);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getAccessPermission()
        {
            return AhFileInfo_getAccessPermission(m_AhFileInfo);
        }

        public unsafe void setAccessPermission([MarshalAs(UnmanagedType.U1)] Boolean permission)
        {
            AhFileInfo_setAccessPermission(m_AhFileInfo, permission);
        }

        public unsafe DOC_PRINT_TYPE getDocPrint()
        {
            return (DOC_PRINT_TYPE)AhFileInfo_getDocPrint(m_AhFileInfo);
        }

        public unsafe void setDocPrint(DOC_PRINT_TYPE type)
        {
            AhFileInfo_setDocPrint(m_AhFileInfo, (int)type);
        }

        public unsafe DOC_EDIT_TYPE getDocEdit()
        {
            return (DOC_EDIT_TYPE)AhFileInfo_getDocEdit(m_AhFileInfo);
        }

        public unsafe void setDocEdit(DOC_EDIT_TYPE type)
        {
            AhFileInfo_setDocEdit(m_AhFileInfo, (int)type);
        }

        public unsafe ENCRYPT_TYPE getEncryptType()
        {
            // Read only. Whether encryption is on is written separately through setEncryption.
            return (ENCRYPT_TYPE)AhFileInfo_getEncryptType(m_AhFileInfo);
        }

        public unsafe int getViewPreference()
        {
            // Kept as a plain int rather than an enum, so its value is passed through without
            // conversion in both directions.
            return AhFileInfo_getViewPreference(m_AhFileInfo);
        }

        public unsafe void setViewPreference(int pref)
        {
            AhFileInfo_setViewPreference(m_AhFileInfo, pref);
        }

        public unsafe PAGE_LAYOUT_TYPE getPageLayout()
        {
            return (PAGE_LAYOUT_TYPE)AhFileInfo_getPageLayout(m_AhFileInfo);
        }

        public unsafe void setPageLayout(PAGE_LAYOUT_TYPE layout)
        {
            AhFileInfo_setPageLayout(m_AhFileInfo, (int)layout);
        }

        public unsafe PAGE_MODE_TYPE getPageMode()
        {
            return (PAGE_MODE_TYPE)AhFileInfo_getPageMode(m_AhFileInfo);
        }

        public unsafe void setPageMode(PAGE_MODE_TYPE mode)
        {
            AhFileInfo_setPageMode(m_AhFileInfo, (int)mode);
        }

        public unsafe int getOpenFirstPage()
        {
            return AhFileInfo_getOpenFirstPage(m_AhFileInfo);
        }

        public unsafe void setOpenFirstPage(int page)
        {
            AhFileInfo_setOpenFirstPage(m_AhFileInfo, page);
        }

        public unsafe void setOpenActionFirstPage(OPEN_ACTION_TYPE action)
        {
            // Write only: no getter reads the open action back. setOpenFirstPage and
            // getOpenFirstPage handle the page itself.
            AhFileInfo_setOpenActionFirstPage(m_AhFileInfo, (int)action);
        }

        public unsafe NON_FULLSCREEN_TYPE getNonFullScreen()
        {
            return (NON_FULLSCREEN_TYPE)AhFileInfo_getNonFullScreen(m_AhFileInfo);
        }

        public unsafe void setNonFullScreen(NON_FULLSCREEN_TYPE mode)
        {
            AhFileInfo_setNonFullScreen(m_AhFileInfo, (int)mode);
        }

        public unsafe URI_STRING_TYPE getURIActionsType()
        {
            return (URI_STRING_TYPE)AhFileInfo_getURIActionsType(m_AhFileInfo);
        }

        public unsafe void setURIActionsType(URI_STRING_TYPE type)
        {
            AhFileInfo_setURIActionsType(m_AhFileInfo, (int)type);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getDocInfo()
        {
            // The only Boolean getter here whose extern specifies MarshalAs U1, so its return is
            // read as a single byte.
            return AhFileInfo_getDocInfo(m_AhFileInfo);
        }

        public unsafe void setDocInfo([MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            AhFileInfo_setDocInfo(m_AhFileInfo, flag);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getEncryption()
        {
            return AhFileInfo_getEncryption(m_AhFileInfo);
        }

        public unsafe void setEncryption([MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            AhFileInfo_setEncryption(m_AhFileInfo, flag);
        }

        public unsafe void setWebOptimize([MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            AhFileInfo_setWebOptimize(m_AhFileInfo, flag);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getCanOutlines()
        {
            return AhFileInfo_getCanOutlines(m_AhFileInfo);
        }

        public unsafe void setCanOutlines([MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            AhFileInfo_setCanOutlines(m_AhFileInfo, flag);
        }
        public unsafe void setHaveUserPassword([MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            AhFileInfo_setHaveUserPassword(m_AhFileInfo, flag);
        }

        public unsafe void setHaveOwnerPassword([MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            AhFileInfo_setHaveOwnerPassword(m_AhFileInfo, flag);
        }

        /// <summary>
        /// Copies the first size bytes of password into an unmanaged buffer, passes it with size,
        /// and frees it after the call. password must hold at least size bytes, or the loop throws
        /// IndexOutOfRangeException before the native call.
        /// </summary>
        public unsafe void setBinaryUserPassword(byte[] password, int size)
        {
            int i = 0;
            
            // AllocHGlobal takes a byte count, and here one byte per password byte; for example,
            // size 8 allocates 8 bytes.
            byte* psw = (byte*)Marshal.AllocHGlobal(size);
            for (; i < size; ++i)
            {
                psw[i] = password[i];
            } 

            AhFileInfo_setBinaryUserPassword(m_AhFileInfo, psw, size);
            // Freed as soon as the call returns, so the native record cannot keep this buffer
            // itself.
            Marshal.FreeHGlobal((IntPtr)psw);
        }

        /// <summary>
        /// Same copy, call and free sequence as setBinaryUserPassword, applied to the owner
        /// password.
        /// </summary>
        public unsafe void setBinaryOwnerPassword(byte[] password, int size)
        {
            int i = 0;

            byte* psw = (byte*)Marshal.AllocHGlobal(size);
            for (; i < size; ++i)
            {
                psw[i] = password[i];
            }

            AhFileInfo_setBinaryOwnerPassword(m_AhFileInfo, psw, size);
            Marshal.FreeHGlobal((IntPtr)psw);
        }

        public unsafe void setIModeRedistributionProhibitedString()
        {
            // Takes no value: the native side decides what is written.
            AhFileInfo_setIModeRedistributionProhibitedString(m_AhFileInfo);
        }

        public unsafe String getStringData(STRING_TYPE type)
        {
            // The STRING_TYPE value selects which text field is read. A null pointer becomes an
            // empty string.
            return Marshal.PtrToStringUni(AhFileInfo_getStringData(m_AhFileInfo, (int)type)) ?? "";
        }

        public unsafe void setStringData(STRING_TYPE type, String data)
        {
            // type selects the field, and data goes in as zero-terminated UTF-16; a null data
            // arrives as a null pointer.
            AhFileInfo_setStringData(m_AhFileInfo, (int)type, data);
        }

        /// <summary>
        /// Copies the native date of the given type into date's own record.
        /// </summary>
        public unsafe void getDateData(DATE_TYPE type, AhDateInfo date)
        {
            // date.getDateInfo() runs first, so a null date throws NullReferenceException before
            // the native call.
            AhFileInfo_getDateData(m_AhFileInfo, (int)type, date.getDateInfo());
        }

        public unsafe void setDateData(DATE_TYPE type, AhDateInfo date)
        {
            // type selects which document date receives the fields of date's record.
            AhFileInfo_setDateData(m_AhFileInfo, (int)type, date.getDateInfo());
        }

        public unsafe void setUserPassword(String password)
        {
            // The text password is marshalled as UTF-16, unlike the byte arrays of
            // setBinaryUserPassword.
            AhFileInfo_setUserPassword(m_AhFileInfo, password);
        }

        public unsafe void setOwnerPassword(String password)
        {
            AhFileInfo_setOwnerPassword(m_AhFileInfo, password);
        }

        public unsafe String getURIActionsURI()
        {
            return Marshal.PtrToStringUni(AhFileInfo_getURIActionsURI(m_AhFileInfo)) ?? "";
        }

        public unsafe void setURIActionsURI(String uri)
        {
            AhFileInfo_setURIActionsURI(m_AhFileInfo, uri);
        }

        public unsafe String getPDFHeaderString()
        {
            return Marshal.PtrToStringUni(AhFileInfo_getPDFHeaderString(m_AhFileInfo)) ?? "";
        }

        public unsafe void setPDFHeaderString(String header)
        {
            AhFileInfo_setPDFHeaderString(m_AhFileInfo, header);
        }

        //method to import from TortaNixCP
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static TortaNixCP.AhFileInfo* AhFileInfo_new();

        /// <summary>
        /// Takes only a pointer from AhFileInfo_new. The disposed flag keeps this call to once per
        /// record.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_delete(TortaNixCP.AhFileInfo* value);

        //methods for corresponding members are defined here
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhFileInfo_getPdfVersion(TortaNixCP.AhFileInfo* value);

        //corresponding methods to setter and getter
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setPdfVersion(TortaNixCP.AhFileInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhFileInfo_getMaxPageNumber(TortaNixCP.AhFileInfo* value);        

        /// <summary>
        /// Without MarshalAs, a Boolean return uses 4-byte BOOL marshalling; the same applies to
        /// the other Boolean imports that have no attribute.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static Boolean AhFileInfo_getHaveUserPassword(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static Boolean AhFileInfo_getHaveOwnerPassword(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static Boolean AhFileInfo_getHaveOpenOwnerPassword(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static Boolean AhFileInfo_getWebOptimize(TortaNixCP.AhFileInfo* value);        

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static Boolean AhFileInfo_getCopyPermission(TortaNixCP.AhFileInfo* value);

        /// <summary>
        /// param is marshalled as a 4-byte BOOL, since no MarshalAs is given.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setCopyPermission(TortaNixCP.AhFileInfo* value, Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static Boolean AhFileInfo_getAccessPermission(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setAccessPermission(TortaNixCP.AhFileInfo* value, Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhFileInfo_getDocPrint(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setDocPrint(TortaNixCP.AhFileInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhFileInfo_getDocEdit(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setDocEdit(TortaNixCP.AhFileInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhFileInfo_getEncryptType(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhFileInfo_getViewPreference(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setViewPreference(TortaNixCP.AhFileInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhFileInfo_getPageLayout(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setPageLayout(TortaNixCP.AhFileInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhFileInfo_getPageMode(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setPageMode(TortaNixCP.AhFileInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhFileInfo_getOpenFirstPage(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setOpenFirstPage(TortaNixCP.AhFileInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setOpenActionFirstPage(TortaNixCP.AhFileInfo* value, int action);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhFileInfo_getNonFullScreen(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setNonFullScreen(TortaNixCP.AhFileInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhFileInfo_getURIActionsType(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setURIActionsType(TortaNixCP.AhFileInfo* value, int param);

        /// <summary>
        /// MarshalAs U1 reads the return as one byte.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe extern static Boolean AhFileInfo_getDocInfo(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setDocInfo(TortaNixCP.AhFileInfo* value, Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static Boolean AhFileInfo_getEncryption(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setEncryption(TortaNixCP.AhFileInfo* value, Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setWebOptimize(TortaNixCP.AhFileInfo* value, Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static Boolean AhFileInfo_getCanOutlines(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setCanOutlines(TortaNixCP.AhFileInfo* value, Boolean param);

        //写入 文档加密信息 相关的函数
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setHaveUserPassword(TortaNixCP.AhFileInfo* value, Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setHaveOwnerPassword(TortaNixCP.AhFileInfo* value, Boolean param);

        /// <summary>
        /// Receives an unmanaged buffer of cnt bytes that the wrapper frees after the call.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setBinaryUserPassword(TortaNixCP.AhFileInfo* value, byte* param, int cnt);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setBinaryOwnerPassword(TortaNixCP.AhFileInfo* value, byte* param, int cnt);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setIModeRedistributionProhibitedString(TortaNixCP.AhFileInfo* value);

        /// <summary>
        /// Returns a raw pointer, so the marshaller frees nothing; the wrapper copies the text out.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhFileInfo_getStringData(TortaNixCP.AhFileInfo* value, int type);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setStringData(TortaNixCP.AhFileInfo* value, int type, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_getDateData(TortaNixCP.AhFileInfo* value, int type, TortaNixCP.AhDateInfo* date);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setDateData(TortaNixCP.AhFileInfo* value, int type, TortaNixCP.AhDateInfo* date);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setUserPassword(TortaNixCP.AhFileInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setOwnerPassword(TortaNixCP.AhFileInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhFileInfo_getURIActionsURI(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setURIActionsURI(TortaNixCP.AhFileInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhFileInfo_getPDFHeaderString(TortaNixCP.AhFileInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhFileInfo_setPDFHeaderString(TortaNixCP.AhFileInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);
    }

}
