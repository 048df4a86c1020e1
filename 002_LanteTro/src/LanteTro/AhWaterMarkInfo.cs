/*
 * Collects watermark placement settings in a record owned by the native library for other native
 * calls to use through getWaterMarkInfo. Every property is write only: each setter forwards one
 * value or group of values, and nothing can be read back here. The record is created with the
 * object and freed once by Dispose or the finalizer.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using TortaNixCP;



namespace LanteTro
{
    //追记水印结构形式
    public class AhWaterMarkInfo : System.IDisposable
    {
        /// <summary>
        /// The native record this instance owns. It is not cleared by Dispose, so no setter may run
        /// after disposal.
        /// </summary>
        protected unsafe TortaNixCP.AhWaterMarkInfo* m_AhWaterMarkInfo;

        //Boolean object for determining whether it is disposed
        protected bool disposed;

        //constructor
        public unsafe AhWaterMarkInfo()
        {
            m_AhWaterMarkInfo = AhWaterMarkInfo_new();

            disposed = false;
        }

        /// <summary>
        /// Hands out the raw pointer so the settings can be passed to native calls; it is valid
        /// only until Dispose.
        /// </summary>
        public unsafe TortaNixCP.AhWaterMarkInfo* getWaterMarkInfo()
        {
            return m_AhWaterMarkInfo;
        }

        /// <summary>
        /// Both disposal paths end here, and the disposing flag does not change what is freed.
        /// </summary>
        private unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native record is freed once, by Dispose or, failing that, by the finalizer.
            if (!disposed)
                AhWaterMarkInfo_delete(m_AhWaterMarkInfo);
            disposed = true;
        }

        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~AhWaterMarkInfo()
        {
            Dispose(false);
        }

        public virtual void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public unsafe void setBlockType(WATERMARK_BLOCK_TYPE type)
        {
            // The enum is passed as its int value; the same applies to the order and page type
            // setters.
            AhWaterMarkInfo_setBlockType(m_AhWaterMarkInfo, (int)type);
        }

        public unsafe void setOrderType(WATERMARK_ORDER_TYPE type)
        {
            AhWaterMarkInfo_setOrderType(m_AhWaterMarkInfo, (int)type);
        }

        public unsafe void setOutputPageType(WATERMARK_PAGE_TYPE type)
        {
            // setOutputPageNo supplies the page list used with the custom page type.
            AhWaterMarkInfo_setOutputPageType(m_AhWaterMarkInfo, (int)type);
        }

        public unsafe void setNotInFirstPage([MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            // The extern has no MarshalAs, so flag crosses as a 4-byte BOOL, like the other flag
            // setters here.
            AhWaterMarkInfo_setNotInFirstPage(m_AhWaterMarkInfo, flag);
        }

        public unsafe void setNotInLastPage([MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            AhWaterMarkInfo_setNotInLastPage(m_AhWaterMarkInfo, flag);
        }

        public unsafe void setMargin(float left, float bottom, float right, float top)
        {
            // The argument order is left, bottom, right, top, not the usual left, top, right,
            // bottom, and the extern keeps that order.
            AhWaterMarkInfo_setMargin(m_AhWaterMarkInfo, left, bottom, right, top);
        }

        public unsafe void setTiling([MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            AhWaterMarkInfo_setTiling(m_AhWaterMarkInfo, flag);
        }

        public unsafe void setTilingPatternSize(float width, float height)
        {
            // Width and height of one tile, passed as given without checks.
            AhWaterMarkInfo_setTilingPatternSize(m_AhWaterMarkInfo, width, height);
        }

        public unsafe void setScale(int scale)
        {
            // The scale is an int, while transparency is a float.
            AhWaterMarkInfo_setScale(m_AhWaterMarkInfo, scale);
        }

        public unsafe void setTransparence(float transparence)
        {
            AhWaterMarkInfo_setTransparence(m_AhWaterMarkInfo, transparence);
        }

        public unsafe void setViewWaterMark([MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            AhWaterMarkInfo_setViewWaterMark(m_AhWaterMarkInfo, flag);
        }

        public unsafe void setPrintWaterMark([MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            AhWaterMarkInfo_setPrintWaterMark(m_AhWaterMarkInfo, flag);
        }

        /// <summary>
        /// Pages for WATERMARK_PAGE_CUSTOM, such as "1,3-4".
        /// </summary>
        public unsafe void setOutputPageNo(String pageNo)
        {
            // pageNo goes in as zero-terminated UTF-16; a null pageNo arrives as a null pointer.
            AhWaterMarkInfo_setOutputPageNo(m_AhWaterMarkInfo, pageNo);
        }

        //method to import from TortaNixCP
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static TortaNixCP.AhWaterMarkInfo* AhWaterMarkInfo_new();

        /// <summary>
        /// Takes only a pointer from AhWaterMarkInfo_new. The disposed flag keeps this call to once
        /// per record.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_delete(TortaNixCP.AhWaterMarkInfo* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setBlockType(TortaNixCP.AhWaterMarkInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setOrderType(TortaNixCP.AhWaterMarkInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setOutputPageType(TortaNixCP.AhWaterMarkInfo* value, int param);

        /// <summary>
        /// Boolean without MarshalAs: marshalled as a 4-byte BOOL.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setNotInFirstPage(TortaNixCP.AhWaterMarkInfo* value, Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setNotInLastPage(TortaNixCP.AhWaterMarkInfo* value, Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setMargin(TortaNixCP.AhWaterMarkInfo* value, float left, float bottom, float right, float top);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setTiling(TortaNixCP.AhWaterMarkInfo* value, Boolean param);        

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setTilingPatternSize(TortaNixCP.AhWaterMarkInfo* value, float width, float height);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setScale(TortaNixCP.AhWaterMarkInfo* value, int param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setTransparence(TortaNixCP.AhWaterMarkInfo* value, float param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setViewWaterMark(TortaNixCP.AhWaterMarkInfo* value, Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setPrintWaterMark(TortaNixCP.AhWaterMarkInfo* value, Boolean param);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhWaterMarkInfo_setOutputPageNo(TortaNixCP.AhWaterMarkInfo* value, [MarshalAs(UnmanagedType.LPWStr)] String param);
    }

}
