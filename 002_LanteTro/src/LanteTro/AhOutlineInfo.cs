/*
 * Keeps one bookmark (outline item) in a record owned by the native library: title, target page,
 * view style with four parameters and their null states, colour, font type, expansion state, and
 * its position in the tree through parent and current indexes. The constructor creates the record,
 * each accessor passes its pointer to one imported function, and Dispose or the finalizer frees it
 * once. View parameters and colour are written in one call and read back one component per call by
 * index. The current index and whether the item has children can only be read.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using TortaNixCP;



namespace LanteTro
{
    //书签(Outline) 情报结构表
    //对应文本情报获得相关参照AhTool类
    public class AhOutlineInfo:System.IDisposable
    {
        /// <summary>
        /// The native record this instance owns. It is not cleared by Dispose, so the object must
        /// not be used after disposal.
        /// </summary>
        protected unsafe TortaNixCP.AhOutlineInfo* m_AhOutlineInfo;

        //Boolean object for determining whether it is disposed
        protected bool disposed;

        //constructor
        public unsafe AhOutlineInfo()
        {
            m_AhOutlineInfo = AhOutlineInfo_new();

            disposed = false;
        }

        /// <summary>
        /// Hands out the raw pointer for other native calls; it is valid only until this object is
        /// disposed.
        /// </summary>
        public unsafe TortaNixCP.AhOutlineInfo* getOutlineInfo()
        {
            return m_AhOutlineInfo;
        }

        /// <summary>
        /// Both disposal paths end here. The disposing flag does not change what is freed.
        /// </summary>
        private unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native record is freed once, by Dispose or, failing that, by the finalizer.
            if (!disposed)
                AhOutlineInfo_delete(m_AhOutlineInfo);
            disposed = true;
        }

        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~AhOutlineInfo()
        {
            Dispose(false);
        }

        public virtual void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public unsafe OUTLINE_VIEW_TYPE getViewStyle()
        {
            // The native int is cast to OUTLINE_VIEW_TYPE unchecked, so an unnamed code appears as
            // a bare numeric value.
            return (OUTLINE_VIEW_TYPE)AhOutlineInfo_getViewStyle(m_AhOutlineInfo);
        }

        public unsafe void setViewStyle(OUTLINE_VIEW_TYPE style)
        {
            AhOutlineInfo_setViewStyle(m_AhOutlineInfo, (int)style);
        }

        public unsafe void setViewParam(float p1, float p2, float p3, float p4)
        {
            // Writes the four view parameters together. getViewParam1 to 4 read them back by index
            // 0 to 3.
            AhOutlineInfo_setViewParam(m_AhOutlineInfo, p1, p2, p3, p4);
        }

        public unsafe void setViewParamNullState(
            [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2,
            [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4
        )
        {
            // Flags which of the four view parameters count as null, in the p1 to p4 order of
            // setViewParam; each crosses as one byte.
            AhOutlineInfo_setViewParamNullState(m_AhOutlineInfo, p1, p2, p3, p4);
        }

        public unsafe int getCurrentPage()
        {
            return AhOutlineInfo_getCurrentPage(m_AhOutlineInfo);
        }

        public unsafe void setCurrentPage(int page)
        {
            AhOutlineInfo_setCurrentPage(m_AhOutlineInfo, page);
        }

        public unsafe void setColor(float r, float g, float b)
        {
            // Writes r, g and b together; getColorR, G and B read indexes 0, 1 and 2.
            AhOutlineInfo_setColor(m_AhOutlineInfo, r, g, b);
        }

        public unsafe int getFontType()
        {
            
            // The font type is a plain int, passed through without conversion.
            return AhOutlineInfo_getFontType(m_AhOutlineInfo);
        }

        public unsafe void setFontType(int type)
        {
            AhOutlineInfo_setFontType(m_AhOutlineInfo, type);
        }

        public unsafe int getParentIndex()
        {
            // The parent is identified by an index rather than an object reference, so the tree
            // shape lives on the native side.
            return AhOutlineInfo_getParentIndex(m_AhOutlineInfo);
        }

        public unsafe void setParentIndex(int index)
        {
            AhOutlineInfo_setParentIndex(m_AhOutlineInfo, index);
        }

        public unsafe int getCurrentIndex()
        {
            // Read only: the item's own index is assigned on the native side, not here.
            return AhOutlineInfo_getCurrentIndex(m_AhOutlineInfo);
        }



        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getHasChildren()
        {
            // Read only, and marshalled from a 4-byte BOOL because the extern has no MarshalAs.
            return AhOutlineInfo_getHasChildren(m_AhOutlineInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getOutlineExpand()
        {
            return AhOutlineInfo_getOutlineExpand(m_AhOutlineInfo);
        }


        public unsafe void  setOutlineExpand([MarshalAs(UnmanagedType.U1)] Boolean expand)
        {
            // The extern passes expand as one byte.
            AhOutlineInfo_setOutlineExpand(m_AhOutlineInfo, expand);
        }

        /// <summary>
        /// Indexes 0 to 3 follow the p1 to p4 order of setViewParam.
        /// </summary>
        public unsafe float getViewParam1() { return AhOutlineInfo_getViewParam(m_AhOutlineInfo, 0); }

        public unsafe float getViewParam2() { return AhOutlineInfo_getViewParam(m_AhOutlineInfo, 1); }

        public unsafe float getViewParam3() { return AhOutlineInfo_getViewParam(m_AhOutlineInfo, 2); }

        public unsafe float getViewParam4() { return AhOutlineInfo_getViewParam(m_AhOutlineInfo, 3); }

        /// <summary>
        /// The native call returns an int, and any nonzero value counts as true.
        /// </summary>
        public unsafe bool getViewParamNullState1() { return AhOutlineInfo_getViewParamNullState(m_AhOutlineInfo, 0) != 0; }

        public unsafe bool getViewParamNullState2() { return AhOutlineInfo_getViewParamNullState(m_AhOutlineInfo, 1) != 0; }

        public unsafe bool getViewParamNullState3() { return AhOutlineInfo_getViewParamNullState(m_AhOutlineInfo, 2) != 0; }

        public unsafe bool getViewParamNullState4() { return AhOutlineInfo_getViewParamNullState(m_AhOutlineInfo, 3) != 0; }

        public unsafe String getTitle()
        {
            // PtrToStringUni copies the UTF-16 title, and a null pointer becomes an empty string.
            return Marshal.PtrToStringUni(AhOutlineInfo_getTitle(m_AhOutlineInfo)) ?? "";
        }

        public unsafe void setTitle(String title)
        {
            // title goes in as zero-terminated UTF-16; a null title arrives as a null pointer.
            AhOutlineInfo_setTitle(m_AhOutlineInfo, title);
        }

        /// <summary>
        /// Indexes 0 to 2 map to the r, g and b arguments of setColor.
        /// </summary>
        public unsafe float getColorR() { return AhOutlineInfo_getColor(m_AhOutlineInfo, 0); }

        public unsafe float getColorG() { return AhOutlineInfo_getColor(m_AhOutlineInfo, 1); }

        public unsafe float getColorB() { return AhOutlineInfo_getColor(m_AhOutlineInfo, 2); }

        //method to import from TortaNixCP
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static TortaNixCP.AhOutlineInfo* AhOutlineInfo_new();

        /// <summary>
        /// Takes only a pointer from AhOutlineInfo_new. The disposed flag keeps this call to once
        /// per record.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhOutlineInfo_delete(TortaNixCP.AhOutlineInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhOutlineInfo_getViewStyle(TortaNixCP.AhOutlineInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhOutlineInfo_setViewStyle(TortaNixCP.AhOutlineInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhOutlineInfo_setViewParam(TortaNixCP.AhOutlineInfo* value, float p1, float p2, float p3, float p4);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhOutlineInfo_setViewParamNullState(TortaNixCP.AhOutlineInfo* value, 
                    [MarshalAs(UnmanagedType.U1)] Boolean p1, 
                    [MarshalAs(UnmanagedType.U1)] Boolean p2, 
                    [MarshalAs(UnmanagedType.U1)] Boolean p3, 
                    [MarshalAs(UnmanagedType.U1)] Boolean p4
                );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhOutlineInfo_getCurrentPage(TortaNixCP.AhOutlineInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhOutlineInfo_setCurrentPage(TortaNixCP.AhOutlineInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhOutlineInfo_setColor(TortaNixCP.AhOutlineInfo* value, float r, float g, float b);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhOutlineInfo_getFontType(TortaNixCP.AhOutlineInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhOutlineInfo_setFontType(TortaNixCP.AhOutlineInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhOutlineInfo_getParentIndex(TortaNixCP.AhOutlineInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhOutlineInfo_setParentIndex(TortaNixCP.AhOutlineInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhOutlineInfo_getCurrentIndex(TortaNixCP.AhOutlineInfo* value);

        /// <summary>
        /// No MarshalAs, so the return uses default 4-byte BOOL marshalling, unlike
        /// setOutlineExpand's one-byte flag.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static Boolean AhOutlineInfo_getHasChildren(TortaNixCP.AhOutlineInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static Boolean AhOutlineInfo_getOutlineExpand(TortaNixCP.AhOutlineInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhOutlineInfo_setOutlineExpand(TortaNixCP.AhOutlineInfo* value, [MarshalAs(UnmanagedType.U1)] Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static float AhOutlineInfo_getViewParam(TortaNixCP.AhOutlineInfo* value, int index);

        /// <summary>
        /// Returns an int; the wrappers compare it with zero.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhOutlineInfo_getViewParamNullState(TortaNixCP.AhOutlineInfo* value, int index);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhOutlineInfo_getTitle(TortaNixCP.AhOutlineInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhOutlineInfo_setTitle(TortaNixCP.AhOutlineInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static float AhOutlineInfo_getColor(TortaNixCP.AhOutlineInfo* value, int index);
    }

}
