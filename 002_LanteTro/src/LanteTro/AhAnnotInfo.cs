/*
 * Keeps the attributes of one annotation in a record owned by the TortaNixCP native library and
 * exposes them as paired get and set calls. The constructor gets the record from AhAnnotInfo_new.
 * Every accessor passes the stored pointer on with its arguments, and Dispose or the finalizer
 * hands the pointer to AhAnnotInfo_delete once. Enum values cross as int casts, strings go in as
 * UTF-16 and come back through Marshal.PtrToStringUni, and rectangles, colours and view parameters
 * are written in one call but read back one component per call by index. Dates move through an
 * AhDateInfo's own record, and attachment contents move through a file path or a Stream.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using TortaNixCP;


namespace LanteTro
{
    
    //注释结构表
    //对应注释情报的作成、取得、消除相关请参考AhTool类
    public class AhAnnotInfo :System.IDisposable
    {
        /// <summary>
        /// The native record this instance owns. It is set once in the constructor and passed
        /// unchanged to each imported function. Dispose does not clear it, so no accessor may be
        /// called after the object is disposed.
        /// </summary>
        protected unsafe TortaNixCP.AhAnnotInfo* m_AhAnnotInfo;

        //Boolean object for determining whether it is disposed
        protected bool disposed;

        //constructor
        public unsafe AhAnnotInfo()
        {
            m_AhAnnotInfo = AhAnnotInfo_new();

            // Starts false so that the first Dispose, whether explicit or from the finalizer, is
            // the one that calls AhAnnotInfo_delete.
            disposed = false;
        }

        /// <summary>
        /// Hands out the raw record pointer for passing to other native calls. Ownership stays with
        /// this object, so the pointer is usable only until this object is disposed.
        /// </summary>
        public unsafe TortaNixCP.AhAnnotInfo* getAnnotInfo()
        {
            return m_AhAnnotInfo;
        }

        /// <summary>
        /// Both the explicit and the finalizer path end here. The disposing flag does not change
        /// what is released, because the only resource held is the native record.
        /// </summary>
        private unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native record is freed once, by Dispose or, failing that, by the finalizer.
            if (!disposed)
                AhAnnotInfo_delete(m_AhAnnotInfo);
            // Set after the delete, so a repeated Dispose call skips the native delete and the
            // record is never freed twice.
            disposed = true;
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose removes the object from
        /// finalization. It frees the record of an instance that was dropped without being
        /// disposed.
        /// </summary>
        ~AhAnnotInfo()
        {
            Dispose(false);
        }

        /// <summary>
        /// Frees the record at once, then suppresses the finalizer so the garbage collector does
        /// not run the guarded delete path a second time.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public unsafe ANNOT_TYPE getAnnotType()
        {
            // The native int is cast to ANNOT_TYPE without a range check, so a code with no named
            // member comes back as a bare numeric enum value rather than an error.
            return (ANNOT_TYPE)AhAnnotInfo_getAnnotType(m_AhAnnotInfo);
        }

        public unsafe void setAnnotType(ANNOT_TYPE type)
        {
            // The enum goes to the native side as its underlying int. The same cast pattern is
            // used by every enum setter in this class.
            AhAnnotInfo_setAnnotType(m_AhAnnotInfo, (int)type);
        }

        public unsafe void setCommRect(float x1, float y1, float x2, float y2)
        {
            // Writes all four coordinates in one call. They are read back one at a time through
            // getCommRectX1 to getCommRectY2.
            AhAnnotInfo_setCommRect(m_AhAnnotInfo, x1, y1, x2, y2);
        }

        public unsafe void setCommColor(float r, float g, float b)
        {
            // Writes the three colour components together. getCommColorR, G and B read them back
            // one at a time.
            AhAnnotInfo_setCommColor(m_AhAnnotInfo, r, g, b);
        }

        public unsafe int getCommFlag()
        {
            return AhAnnotInfo_getCommFlag(m_AhAnnotInfo);
        }

        public unsafe void setCommFlag(int flag)
        {
            AhAnnotInfo_setCommFlag(m_AhAnnotInfo, flag);
        }

        public unsafe BORDER_STYLE_TYPE getCommBorderStyle()
        {
            // Same unchecked int-to-enum cast as getAnnotType.
            return (BORDER_STYLE_TYPE)AhAnnotInfo_getCommBorderStyle(m_AhAnnotInfo);
        }

        public unsafe void setCommBorderStyle(BORDER_STYLE_TYPE style)
        {
            AhAnnotInfo_setCommBorderStyle(m_AhAnnotInfo, (int)style);
        }

        public unsafe float getCommBorderWidth()
        {
            return AhAnnotInfo_getCommBorderWidth(m_AhAnnotInfo);
        }

        public unsafe void setCommBorderWidth(float width)
        {
            AhAnnotInfo_setCommBorderWidth(m_AhAnnotInfo, width);
        }

        public unsafe int getCommBorderPatternCounter()
        {
            // Returns the count as a plain int. getCommBorderPattern takes its own cnt and does
            // not consult this value, so the caller has to pass it along.
            return AhAnnotInfo_getCommBorderPatternCounter(m_AhAnnotInfo);
        }
        /// <summary>
        /// Reads cnt floats from the native side into pattern. pattern must hold at least cnt
        /// items, or the copy throws IndexOutOfRangeException. For example, cnt 3 allocates 12
        /// bytes.
        /// </summary>
        public unsafe void getCommBorderPattern(float[] pattern, int cnt)
        {
            // The native side fills an unmanaged buffer rather than the managed array, so the
            // values reach pattern in a second step.
            int i = 0;
            // sizeof(float) is 4, so the buffer holds 4 × cnt bytes and is sized exactly for the
            // native call to write cnt floats.
            float* p = (float*)Marshal.AllocHGlobal(sizeof(float) * cnt);
            AhAnnotInfo_getCommBorderPattern(m_AhAnnotInfo, p, cnt);
            // Copies exactly cnt floats. Any items in pattern beyond cnt keep their old values.
            for (; i < cnt; ++i)
            {
                pattern[i] = p[i];
            }

            // Freed only after the copy, because until then p is the only place the native values
            // are held.
            Marshal.FreeHGlobal((IntPtr)p);
        }

        /// <summary>
        /// Mirrors getCommBorderPattern. The first cnt items of pattern go into an unmanaged buffer
        /// of 4 × cnt bytes, which is passed to the native side and freed right after the call. If
        /// pattern holds fewer than cnt items, the copy loop throws IndexOutOfRangeException before
        /// the native call is made.
        /// </summary>
        public unsafe void setCommBorderPattern(float[] pattern, int cnt)
        {
            int i = 0;
            float* p = (float*)Marshal.AllocHGlobal(sizeof(float) * cnt);
            for (; i < cnt; ++i)
            {
                 p[i] = pattern[i];
            }

            AhAnnotInfo_setCommBorderPattern(m_AhAnnotInfo, p, cnt);
            // Released as soon as the call returns, so any values the record keeps have to be
            // copied on the native side.
            Marshal.FreeHGlobal((IntPtr)p);
        }

        public unsafe float getMarkUpCA()
        {
            // Returned as stored on the native side; no clamping or conversion happens here.
            return AhAnnotInfo_getMarkUpCA(m_AhAnnotInfo);
        }

        public unsafe void setMarkUpCA(float ca)
        {
            AhAnnotInfo_setMarkUpCA(m_AhAnnotInfo, ca);
        }

        public unsafe void setPopUpRect(float x1, float y1, float x2, float y2)
        {
            // Same one-call write as setCommRect. getPopUpRectX1 to getPopUpRectY2 read the
            // corners back by index.
            AhAnnotInfo_setPopUpRect(m_AhAnnotInfo, x1, y1, x2, y2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean getPopUpOpen()
        {
            // The extern declaration has no MarshalAs, so the native return is marshalled as a
            // 4-byte Win32 BOOL and nonzero becomes true.
            return AhAnnotInfo_getPopUpOpen(m_AhAnnotInfo);
        }

        public unsafe void setPopUpOpen([MarshalAs(UnmanagedType.U1)] Boolean open)
        {
            AhAnnotInfo_setPopUpOpen(m_AhAnnotInfo, open);
        }

        public unsafe LINK_ANNOT_TYPE getLinkType()
        {
            return (LINK_ANNOT_TYPE)AhAnnotInfo_getLinkType(m_AhAnnotInfo);
        }

        public unsafe void setLinkType(LINK_ANNOT_TYPE type)
        {
            AhAnnotInfo_setLinkType(m_AhAnnotInfo, (int)type);
        }

        public unsafe LINK_HIGHLIGHT_MODE_TYPE getLinkHighlight()
        {
            return (LINK_HIGHLIGHT_MODE_TYPE)AhAnnotInfo_getLinkHighlight(m_AhAnnotInfo);
        }

        public unsafe void setLinkHighlight(LINK_HIGHLIGHT_MODE_TYPE mode)
        {
            AhAnnotInfo_setLinkHighlight(m_AhAnnotInfo, (int)mode);
        }

        public unsafe int getLinkPage()
        {
            // The page number passes through unchanged in both directions; no base or range is
            // applied here.
            return AhAnnotInfo_getLinkPage(m_AhAnnotInfo);
        }

        public unsafe void setLinkPage(int page)
        {
            AhAnnotInfo_setLinkPage(m_AhAnnotInfo, page);
        }

        public unsafe OUTLINE_VIEW_TYPE getLinkViewStyle()
        {
            return (OUTLINE_VIEW_TYPE)AhAnnotInfo_getLinkViewStyle(m_AhAnnotInfo);
        }

        public unsafe void setLinkViewStyle(OUTLINE_VIEW_TYPE style)
        {
            AhAnnotInfo_setLinkViewStyle(m_AhAnnotInfo, (int)style);
        }

        public unsafe void setLinkViewParam(float p1, float p2, float p3, float p4)
        {
            // Writes four view parameters in one call. getLinkViewParam1 to 4 read them back by
            // index 0 to 3, and each has a separate null state.
            AhAnnotInfo_setLinkViewParam(m_AhAnnotInfo, p1, p2, p3, p4);
        }

        public unsafe void setLinkViewParamNullState(
            [MarshalAs(UnmanagedType.U1)] Boolean p1, [MarshalAs(UnmanagedType.U1)] Boolean p2, 
            [MarshalAs(UnmanagedType.U1)] Boolean p3, [MarshalAs(UnmanagedType.U1)] Boolean p4
        )
        {
            // Marks which of the four view parameters count as null, in the same p1 to p4 order as
            // setLinkViewParam. The extern passes each flag as a single byte.
            AhAnnotInfo_setLinkViewParamNullState(m_AhAnnotInfo, p1, p2, p3, p4);
        }

        public unsafe LINKED_NEW_WINDOW_TYPE getLinkedNewWindowType()
        {
            return (LINKED_NEW_WINDOW_TYPE)AhAnnotInfo_getLinkedNewWindowType(m_AhAnnotInfo);
        }

        public unsafe void setLinkedNewWindowType(LINKED_NEW_WINDOW_TYPE type)
        {
            AhAnnotInfo_setLinkedNewWindowType(m_AhAnnotInfo, (int)type);
        }

        /// <summary>
        /// Indexes 0 to 3 map to x1, y1, x2 and y2, in the order setCommRect receives them. For
        /// example, after setCommRect(10, 20, 110, 220), getCommRectY1 asks for index 1 and gets
        /// 20.
        /// </summary>
        public unsafe float getCommRectX1() { return AhAnnotInfo_getCommRect(m_AhAnnotInfo, 0); }

        public unsafe float getCommRectY1() { return AhAnnotInfo_getCommRect(m_AhAnnotInfo, 1); }

        public unsafe float getCommRectX2() { return AhAnnotInfo_getCommRect(m_AhAnnotInfo, 2); }

        public unsafe float getCommRectY2() { return AhAnnotInfo_getCommRect(m_AhAnnotInfo, 3); }

        /// <summary>
        /// Indexes 0, 1 and 2 map to the r, g and b arguments of setCommColor.
        /// </summary>
        public unsafe float getCommColorR() { return AhAnnotInfo_getCommColor(m_AhAnnotInfo, 0); }

        public unsafe float getCommColorG() { return AhAnnotInfo_getCommColor(m_AhAnnotInfo, 1); }

        public unsafe float getCommColorB() { return AhAnnotInfo_getCommColor(m_AhAnnotInfo, 2); }

        public unsafe String getCommContents()
        {
            // PtrToStringUni copies the native UTF-16 text up to its terminating zero into a new
            // managed string. It returns null for a null pointer, which ?? turns into an empty
            // string, so this and every other string getter here never return null.
            return Marshal.PtrToStringUni(AhAnnotInfo_getCommContents(m_AhAnnotInfo)) ?? "";
        }

        public unsafe void setCommContents(String contents)
        {
            // The string is marshalled as zero-terminated UTF-16 that is valid only during the
            // call, and a null contents arrives as a null pointer.
            AhAnnotInfo_setCommContents(m_AhAnnotInfo, contents);
        }

        /// <summary>
        /// Copies the native date into date's own record.
        /// </summary>
        public unsafe void getCommDate(AhDateInfo date)
        {
            // date.getDateInfo() is evaluated first, so a null date throws NullReferenceException
            // before any native call. A disposed date would hand over a pointer to a freed record.
            AhAnnotInfo_getCommDate(m_AhAnnotInfo, date.getDateInfo());
        }

        public unsafe void setCommDate(AhDateInfo date)
        {
            // Gives date's record to the native side to read. The same null and disposal rules as
            // getCommDate apply.
            AhAnnotInfo_setCommDate(m_AhAnnotInfo, date.getDateInfo());
        }

        public unsafe String getMarkUpText()
        {
            return Marshal.PtrToStringUni(AhAnnotInfo_getMarkUpText(m_AhAnnotInfo)) ?? "";
        }

        public unsafe void setMarkUpText(String text)
        {
            AhAnnotInfo_setMarkUpText(m_AhAnnotInfo, text);
        }

        public unsafe String getMarkUpSubj()
        {
            return Marshal.PtrToStringUni(AhAnnotInfo_getMarkUpSubj(m_AhAnnotInfo)) ?? "";
        }

        public unsafe void setMarkUpSubj(String subj)
        {
            AhAnnotInfo_setMarkUpSubj(m_AhAnnotInfo, subj);
        }

        public unsafe void getMarkUpDate(AhDateInfo date)
        {
            // Same pattern as getCommDate, but for the markup date field.
            AhAnnotInfo_getMarkUpDate(m_AhAnnotInfo, date.getDateInfo());
        }

        public unsafe void setMarkUpDate(AhDateInfo date)
        {
            AhAnnotInfo_setMarkUpDate(m_AhAnnotInfo, date.getDateInfo());
        }

        /// <summary>
        /// Indexes 0 to 3 follow the x1, y1, x2, y2 order of setPopUpRect.
        /// </summary>
        public unsafe float getPopUpRectX1() { return AhAnnotInfo_getPopUpRect(m_AhAnnotInfo, 0); }

        public unsafe float getPopUpRectY1() { return AhAnnotInfo_getPopUpRect(m_AhAnnotInfo, 1); }

        public unsafe float getPopUpRectX2() { return AhAnnotInfo_getPopUpRect(m_AhAnnotInfo, 2); }

        public unsafe float getPopUpRectY2() { return AhAnnotInfo_getPopUpRect(m_AhAnnotInfo, 3); }

        public unsafe String getTextIconName()
        {
            return Marshal.PtrToStringUni(AhAnnotInfo_getTextIconName(m_AhAnnotInfo)) ?? "";
        }

        public unsafe void setTextIconName(String name)
        {
            AhAnnotInfo_setTextIconName(m_AhAnnotInfo, name);
        }

        public unsafe String getStampIconName()
        {
            return Marshal.PtrToStringUni(AhAnnotInfo_getStampIconName(m_AhAnnotInfo)) ?? "";
        }

        public unsafe void setStampIconName(String name)
        {
            AhAnnotInfo_setStampIconName(m_AhAnnotInfo, name);
        }

        public unsafe String getAttachedFileIconName()
        {
            return Marshal.PtrToStringUni(AhAnnotInfo_getAttachedFileIconName(m_AhAnnotInfo)) ?? "";
        }

        public unsafe void setAttachedFileIconName(String name)
        {
            AhAnnotInfo_setAttachedFileIconName(m_AhAnnotInfo, name);
        }

        /// <summary>
        /// File names are kept per file system code, one name for each key of the file
        /// specification (/F, /Mac, /DOS, /Unix).
        /// </summary>
        public unsafe String getAttachedFileName(FILE_SYSTEM_CODE_TYPE code)
        {
            // The enum's int value selects which stored name is read; the native side receives the
            // code, not a string key.
            return Marshal.PtrToStringUni(AhAnnotInfo_getAttachedFileName(m_AhAnnotInfo, (int)code)) ?? "";
        }

        public unsafe void setAttachedFileName(String name, FILE_SYSTEM_CODE_TYPE code)
        {
            // Name and code are passed in the same order as the extern, with name first and the
            // file system code as an int.
            AhAnnotInfo_setAttachedFileName(m_AhAnnotInfo, name, (int)code);
        }

        /// <summary>
        /// Indexes 0 to 3 follow the p1 to p4 order of setLinkViewParam.
        /// </summary>
        public unsafe float getLinkViewParam1() { return AhAnnotInfo_getLinkViewParam(m_AhAnnotInfo, 0); }

        public unsafe float getLinkViewParam2() { return AhAnnotInfo_getLinkViewParam(m_AhAnnotInfo, 1); }

        public unsafe float getLinkViewParam3() { return AhAnnotInfo_getLinkViewParam(m_AhAnnotInfo, 2); }

        public unsafe float getLinkViewParam4() { return AhAnnotInfo_getLinkViewParam(m_AhAnnotInfo, 3); }

        /// <summary>
        /// The native call returns an int rather than a Boolean, and any nonzero value counts as
        /// true.
        /// </summary>
        public unsafe Boolean getLinkViewParamNullState1() { return AhAnnotInfo_getLinkViewParamNullState(m_AhAnnotInfo, 0) != 0; }

        public unsafe Boolean getLinkViewParamNullState2() { return AhAnnotInfo_getLinkViewParamNullState(m_AhAnnotInfo, 1) != 0; }

        public unsafe Boolean getLinkViewParamNullState3() { return AhAnnotInfo_getLinkViewParamNullState(m_AhAnnotInfo, 2) != 0; }

        public unsafe Boolean getLinkViewParamNullState4() { return AhAnnotInfo_getLinkViewParamNullState(m_AhAnnotInfo, 3) != 0; }

        public unsafe String getLinkedFileName(FILE_SYSTEM_CODE_TYPE code)
        {
            return Marshal.PtrToStringUni(AhAnnotInfo_getLinkedFileName(m_AhAnnotInfo, (int)code)) ?? "";
        }

        public unsafe void setLinkedFileName(String name, FILE_SYSTEM_CODE_TYPE code)
        {
            AhAnnotInfo_setLinkedFileName(m_AhAnnotInfo, name, (int)code);
        }

        public unsafe String getFileNameToLaunch(FILE_SYSTEM_CODE_TYPE code)
        {
            return Marshal.PtrToStringUni(AhAnnotInfo_getFileNameToLaunch(m_AhAnnotInfo, (int)code)) ?? "";
        }

        public unsafe void setFileNameToLaunch(String name, FILE_SYSTEM_CODE_TYPE code)
        {
            AhAnnotInfo_setFileNameToLaunch(m_AhAnnotInfo, name, (int)code);
        }

        /// <summary>
        /// Reads the launch path, directory and parameter back into the out arguments and returns
        /// the launch type.
        /// </summary>
        public unsafe WINAPP_LAUNCH_INFO_TYPE getWinAppLaunchInfo(out String path, out String dir, out String param)
        {
            IntPtr p, d, a;
            // The native call reports three string pointers through out parameters and returns the
            // launch type as an int.
            int type = AhAnnotInfo_getWinAppLaunchInfo(m_AhAnnotInfo, out p, out d, out a);
            // Each pointer is copied on its own. A null pointer becomes an empty string, so a
            // missing directory or parameter shows as "" rather than null.
            path = Marshal.PtrToStringUni(p) ?? "";
            dir = Marshal.PtrToStringUni(d) ?? "";
            param = Marshal.PtrToStringUni(a) ?? "";
            return (WINAPP_LAUNCH_INFO_TYPE)type;
        }

        public unsafe void setWinAppLaunchInfo(String path, String dir, WINAPP_LAUNCH_INFO_TYPE type, String param)
        {
            // The type sits between dir and param, matching the native call's argument order. The
            // getter returns the type instead of taking it.
            AhAnnotInfo_setWinAppLaunchInfo(m_AhAnnotInfo, path, dir, (int)type, param);
        }

        public unsafe String getWebPageURI()
        {
            return Marshal.PtrToStringUni(AhAnnotInfo_getWebPageURI(m_AhAnnotInfo)) ?? "";
        }

        public unsafe void setWebPageURI(String uri)
        {
            AhAnnotInfo_setWebPageURI(m_AhAnnotInfo, uri);
        }

        /// <summary>
        /// Loads the file into the record as the attachment's contents. Returns the native
        /// status, 0 on success.
        /// </summary>
        public unsafe int readAttachedFile(String path)
        {
            // The path is marshalled as UTF-8 (LPUTF8Str), unlike the other string parameters in
            // this class, which go in as UTF-16.
            return AhAnnotInfo_readAttachedFile(m_AhAnnotInfo, path);
        }

        /// <summary>
        /// The stream goes through a work stream, a temporary file that is deleted afterwards.
        /// </summary>
        public unsafe int readAttachedFile(System.IO.Stream stream)
        {
            // status is captured by the lambda. The method returns the status of the last
            // path-based call the work stream made, or 0 if it never invoked the callback.
            int status = 0;
            // ah_WorkStream supplies a file path, and the callback runs the path-based overload on
            // it.
            ah_WorkStream.withInputStream(stream, path => status = readAttachedFile(path));
            return status;
        }

        public unsafe int writeAttachedFile(String path)
        {
            // The path is passed as UTF-8, and the native int status is returned unchanged.
            return AhAnnotInfo_writeAttachedFile(m_AhAnnotInfo, path);
        }

        public unsafe int writeAttachedFile(System.IO.Stream stream)
        {
            // Same capture pattern as the Stream overload of readAttachedFile.
            int status = 0;
            // ah_WorkStream.withOutputStream supplies the path that writeAttachedFile writes to;
            // how that file's data reaches stream is left to the work stream.
            ah_WorkStream.withOutputStream(stream, path => status = writeAttachedFile(path));
            return status;
        }

        //method to import from TortaNixCP
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static TortaNixCP.AhAnnotInfo* AhAnnotInfo_new();

        /// <summary>
        /// Takes only a pointer from AhAnnotInfo_new. The disposed flag keeps this call to once per
        /// record.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_delete(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_getAnnotType(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setAnnotType(TortaNixCP.AhAnnotInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setCommRect(TortaNixCP.AhAnnotInfo* value, float p1, float p2, float p3, float p4);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setCommColor(TortaNixCP.AhAnnotInfo* value, float r, float g, float b);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_getCommFlag(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setCommFlag(TortaNixCP.AhAnnotInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_getCommBorderStyle(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setCommBorderStyle(TortaNixCP.AhAnnotInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static float AhAnnotInfo_getCommBorderWidth(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setCommBorderWidth(TortaNixCP.AhAnnotInfo* value, float param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_getCommBorderPatternCounter(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_getCommBorderPattern(TortaNixCP.AhAnnotInfo* value, float* param, int cnt);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setCommBorderPattern(TortaNixCP.AhAnnotInfo* value, float* param, int cnt);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static float AhAnnotInfo_getMarkUpCA(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setMarkUpCA(TortaNixCP.AhAnnotInfo* value, float param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setPopUpRect(TortaNixCP.AhAnnotInfo* value, float p1, float p2, float p3, float p4);

        /// <summary>
        /// Declared without MarshalAs, so the return uses the default 4-byte BOOL marshalling.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static Boolean AhAnnotInfo_getPopUpOpen(TortaNixCP.AhAnnotInfo* value);

        /// <summary>
        /// Also without MarshalAs, so open is passed as a 4-byte BOOL.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setPopUpOpen(TortaNixCP.AhAnnotInfo* value, Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_getLinkType(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setLinkType(TortaNixCP.AhAnnotInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_getLinkHighlight(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setLinkHighlight(TortaNixCP.AhAnnotInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_getLinkPage(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setLinkPage(TortaNixCP.AhAnnotInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_getLinkViewStyle(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setLinkViewStyle(TortaNixCP.AhAnnotInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setLinkViewParam(TortaNixCP.AhAnnotInfo* value, float p1, float p2, float p3, float p4);

        /// <summary>
        /// Each flag is passed as one byte because of MarshalAs(UnmanagedType.U1).
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setLinkViewParamNullState(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.U1)] Boolean p1, [MarshalAs(UnmanagedType.U1)] Boolean p2, [MarshalAs(UnmanagedType.U1)] Boolean p3, [MarshalAs(UnmanagedType.U1)] Boolean p4);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_getLinkedNewWindowType(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setLinkedNewWindowType(TortaNixCP.AhAnnotInfo* value, int param);

        /// <summary>
        /// index selects one coordinate, 0 to 3 in x1, y1, x2, y2 order.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static float AhAnnotInfo_getCommRect(TortaNixCP.AhAnnotInfo* value, int index);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static float AhAnnotInfo_getCommColor(TortaNixCP.AhAnnotInfo* value, int index);

        /// <summary>
        /// Returns a raw pointer rather than a string, so the marshaller frees nothing. The wrapper
        /// copies the text out with PtrToStringUni.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhAnnotInfo_getCommContents(TortaNixCP.AhAnnotInfo* value);

        /// <summary>
        /// LPWStr sends a zero-terminated UTF-16 copy of param.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setCommContents(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_getCommDate(TortaNixCP.AhAnnotInfo* value, TortaNixCP.AhDateInfo* date);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setCommDate(TortaNixCP.AhAnnotInfo* value, TortaNixCP.AhDateInfo* date);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhAnnotInfo_getMarkUpText(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setMarkUpText(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhAnnotInfo_getMarkUpSubj(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setMarkUpSubj(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_getMarkUpDate(TortaNixCP.AhAnnotInfo* value, TortaNixCP.AhDateInfo* date);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setMarkUpDate(TortaNixCP.AhAnnotInfo* value, TortaNixCP.AhDateInfo* date);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static float AhAnnotInfo_getPopUpRect(TortaNixCP.AhAnnotInfo* value, int index);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhAnnotInfo_getTextIconName(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setTextIconName(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhAnnotInfo_getStampIconName(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setStampIconName(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhAnnotInfo_getAttachedFileIconName(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setAttachedFileIconName(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhAnnotInfo_getAttachedFileName(TortaNixCP.AhAnnotInfo* value, int code);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setAttachedFileName(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param, int code);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static float AhAnnotInfo_getLinkViewParam(TortaNixCP.AhAnnotInfo* value, int index);

        /// <summary>
        /// Returns an int; the wrappers turn nonzero into true.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_getLinkViewParamNullState(TortaNixCP.AhAnnotInfo* value, int index);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhAnnotInfo_getLinkedFileName(TortaNixCP.AhAnnotInfo* value, int code);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setLinkedFileName(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param, int code);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhAnnotInfo_getFileNameToLaunch(TortaNixCP.AhAnnotInfo* value, int code);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setFileNameToLaunch(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param, int code);

        /// <summary>
        /// The three out IntPtr values are raw native pointers, which the wrapper copies into
        /// managed strings.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_getWinAppLaunchInfo(TortaNixCP.AhAnnotInfo* value, out IntPtr path, out IntPtr dir, out IntPtr param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setWinAppLaunchInfo(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String path, [MarshalAs(UnmanagedType.LPWStr)] String dir, int type, [MarshalAs(UnmanagedType.LPWStr)] String param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static IntPtr AhAnnotInfo_getWebPageURI(TortaNixCP.AhAnnotInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhAnnotInfo_setWebPageURI(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);

        /// <summary>
        /// The path crosses as UTF-8 here, unlike the UTF-16 string parameters of the other
        /// imports.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_readAttachedFile(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPUTF8Str)] String path);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhAnnotInfo_writeAttachedFile(TortaNixCP.AhAnnotInfo* value, [MarshalAs(UnmanagedType.LPUTF8Str)] String path);
    }

}
