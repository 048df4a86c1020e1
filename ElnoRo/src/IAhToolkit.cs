/*
 * Declares the option enums and the two interfaces through which callers drive PDF work: merging,
 * changing document information, editing outlines and annotations, and stamping another PDF as a
 * watermark. Most IAhToolkit operations come in four overloads: a file path or a Stream as the
 * source, and the password as a string or as a byte array with an Int32 length. AppendMergeFile,
 * InputOutline and EnumAnnot take no output, and MergeFile, OutputOutline and NextAnnot take no
 * input file, so an implementation must keep state between these calls. AddPDFWaterMark and
 * ChangeInfomation, by contrast, take input and output together in one call.
 */
using System;
using System.IO;

namespace ElnoRo {
    /// <summary>
    /// None of the members sets a value, so they run from 0 upward; PAGE_MODE_DEFAULT is 0 and is
    /// also what an unset field of this type holds.
    /// </summary>
    public enum PAGE_MODE_TYPE {
        PAGE_MODE_DEFAULT,
        PAGE_MODE_USE_NONE,
        PAGE_MODE_USE_OUTLINES,
        PAGE_MODE_USE_THUMBS,
        PAGE_MODE_FULLSCREEN,
        PAGE_MODE_USE_OPTIONAL_CONTENT,
        PAGE_MODE_USE_ATTACHMENTS
    }
    public enum PAGE_LAYOUT_TYPE {
        PAGE_LAYOUT_DEFAULT,
        PAGE_LAYOUT_SINGLE_PAGE,
        PAGE_LAYOUT_ONE_COLUMN,
        PAGE_LAYOUT_TWO_COLUMN_LEFT,
        PAGE_LAYOUT_TWO_COLUMN_RIGHT,
        PAGE_LAYOUT_TWO_PAGE_LEFT,
        PAGE_LAYOUT_TWO_PAGE_RIGHT
    }
    /// <summary>
    /// Each member is a distinct power of two, so members can be combined with bitwise OR; for
    /// example, VIEW_PREF_HIDE_TOOLBAR | VIEW_PREF_FIT_WINDOW is 1 | 8 = 9.
    /// </summary>
    public enum VIEW_PREF_TYPE {
        VIEW_PREF_HIDE_TOOLBAR = 1,
        VIEW_PREF_HIDE_MENUBAR = 1<<1,
        VIEW_PREF_HIDE_UIWINDOW = 1<<2,
        VIEW_PREF_FIT_WINDOW = 1<<3,
        VIEW_PREF_CENTER_WINDOW = 1<<4,
        VIEW_PREF_DISP_R2L = 1<<5,
        VIEW_PREF_DISP_DOCTITLE = 1<<6
    }
    /// <summary>
    /// Only PDF_VERSION_UNKNOWN is set explicitly, to 0, and each later member is one more than the
    /// one before it; PDF_VERSION_10 is 1, and PDF_VERSION_14 is 1 + 4 = 5.
    /// </summary>
    public enum PDF_VERSION_TYPE {
        PDF_VERSION_UNKNOWN=0,
        PDF_VERSION_10,
        PDF_VERSION_11,
        PDF_VERSION_12,
        PDF_VERSION_13,
        PDF_VERSION_14,
        PDF_VERSION_15,
        PDF_VERSION_16
    }
    /// <summary>
    /// Numbering starts at 1, so URI_STRING_HEX is 2, and the default value 0 matches no named
    /// member.
    /// </summary>
    public enum URI_STRING_TYPE {
        URI_STRING_LITERAL=1,
        URI_STRING_HEX
    }
    /// <summary>
    /// LINKED_NEW_WINDOW_NONE is 0 and is a separate value from LINKED_NEW_WINDOW_FALSE, which is
    /// 1, so "not set" can be told apart from an explicit false.
    /// </summary>
    public enum LINKED_NEW_WINDOW_TYPE {
        LINKED_NEW_WINDOW_NONE,
        LINKED_NEW_WINDOW_FALSE,
        LINKED_NEW_WINDOW_TRUE
    }
    public enum OPEN_ACTION_TYPE{
        OPEN_ACTION_DEFAULT,
        OPEN_ACTION_FIT_ALL,
        OPEN_ACTION_FIT_HOR,
        OPEN_ACTION_FIT_TOP
    };
    public enum NON_FULLSCREEN_TYPE {
        NON_FULLSCREEN_DEFAULT,
        NON_FULLSCREEN_NONE,
        NON_FULLSCREEN_OUTLINES,
        NON_FULLSCREEN_THUMBS,
        NON_FULLSCREEN_OPTIONAL_CONTENT,
        NON_FULLSCREEN_ATTCHMENTS
    };
    /// <summary>
    /// The values run from OUTLINE_VIEW_NOTACTION at 0 up to OUTLINE_VIEW_FITBV at 8.
    /// </summary>
    public enum OUTLINE_VIEW_TYPE {
        OUTLINE_VIEW_NOTACTION,
        OUTLINE_VIEW_XYZ,
        OUTLINE_VIEW_FIT,
        OUTLINE_VIEW_FITH,
        OUTLINE_VIEW_FITV,
        OUTLINE_VIEW_FITR,
        OUTLINE_VIEW_FITB,
        OUTLINE_VIEW_FITBH,
        OUTLINE_VIEW_FITBV
    };
    public enum WINAPP_LAUNCH_INFO_TYPE {
        WINAPP_LAUNCH_INFO_OPEN,
        WINAPP_LAUNCH_INFO_PRINT
    };
    public enum LINK_HIGHLIGHT_MODE_TYPE {
        LINK_HIGHLIGHT_MODE_NONE,      
        LINK_HIGHLIGHT_MODE_INVERT,
        LINK_HIGHLIGHT_MODE_OUTLINE,
        LINK_HIGHLIGHT_MODE_PUSH
    };
    public enum LINK_ANNOT_TYPE {
        LINK_ANNOT_INFILE,
       LINK_ANNOT_LOCAL,
       LINK_ANNOT_LAUNCH,
        LINK_ANNOT_OTHER
    };
    /// <summary>
    /// WATERMARK_PAGE_CUSTOM is the last member, with a value of 5.
    /// </summary>
    public enum WATERMARK_PAGE_TYPE {
        WATERMARK_PAGE_ALL,
        WATERMARK_PAGE_FIRST,
        WATERMARK_PAGE_LAST,
 WATERMARK_PAGE_ODD,
        WATERMARK_PAGE_EVEN,
        WATERMARK_PAGE_CUSTOM
    };
    public enum WATERMARK_ORDER_TYPE {
        WATERMARK_ORDER_FRONT,
        WATERMARK_ORDER_BACK
    };
    public enum WATERMARK_BLOCK_TYPE {
        WATERMARK_BLOCK_LEFT_TOP,
        WATERMARK_BLOCK_RIGHT_TOP,
        WATERMARK_BLOCK_LEFT_BOTTOM,
        WATERMARK_BLOCK_RIGHT_BOTTOM,
        WATERMARK_BLOCK_CENTER
    }
    public enum OUTLINE_INFO_FONT_TYPE {
        OUTLINE_INFO_FONT_NORMAL ,
        OUTLINE_INFO_FONT_ITALIC ,
        OUTLINE_INFO_FONT_BOLD 
    };

    /// <summary>
    /// Every property has only a setter, so nothing can be read back through this interface; an
    /// implementation has to store the values itself.
    /// </summary>
    public interface IAhWaterMarkInfo
    {
        WATERMARK_PAGE_TYPE OutputPageType { set; }
        WATERMARK_BLOCK_TYPE BlockType { set; }
        WATERMARK_ORDER_TYPE OrderType { set; }
        bool NotInFirstPage { set; }
        bool NotInLastPage { set; }
        string OutputPageNo { set; }
        float MarginLeft { set; }
        float MarginBottom { set; }
        float MarginRight { set; }
        float MarginTop { set; }
        int Scale { set; }
        float Transparence { set; }
        bool Tiling { set; }
        float TilingPatternSizeWidth { set; }
        float TilingPatternSizeHeight { set; }
        bool ViewWaterMark { set; }
        bool PrintWaterMark { set; }
    };
    public interface IAhToolkit{
        /// <summary>
        /// This property has only a getter and takes no source argument, so it reports on whatever
        /// document the implementation is holding.
        /// </summary>
        int PageNumber { get; }
        /// <summary>
        /// Returns void and takes no out or ref parameter, so any result can reach the caller only
        /// through the passed AhFileInfo object.
        /// </summary>
        void GetFileInfo(string inputPdf, string inputPass, AhFileInfo getInfo);
        void GetFileInfo(Stream inputStrem, string inputPass, AhFileInfo getInfo);
        void GetFileInfo(String inputPdf, byte[] inputPass, Int32 length, AhFileInfo getInfo);
        void GetFileInfo(Stream inputStrem, byte[] inputPass, Int32 length, AhFileInfo getInfo);
        void AppendMergeFile(String inputFile, String inputPass, String param);
        void AppendMergeFile(Stream inputStream, String inputPass, String param);
        void AppendMergeFile(String inputFile, byte[] inputPass, Int32 length, String param);
        void AppendMergeFile(Stream inputStream, byte[] inputPass, Int32 length, String param);
        /// <summary>
        /// AppendMergeFile takes no output, and MergeFile takes only an output, so the appended
        /// inputs stay held between these calls until they are cleared.
        /// </summary>
        void ClearMergeFile();
        void MergeFile(String outputPdf, AhFileInfo setInfo);
        void MergeFile(Stream outputStream, AhFileInfo setInfo);
        void ChangeInfomation(String inputPdf, String inputPass, String outputPdf, AhFileInfo setInfo);
        void  ChangeInfomation(Stream inputStream, String inputPass, Stream outputStream, AhFileInfo setInfo);
        void  ChangeInfomation(String inputPdf, byte[] inputPass, Int32 length, String outputPdf, AhFileInfo setInfo);
        void ChangeInfomation(Stream inputStream, byte[] inputPass, Int32 length, Stream outputStream, AhFileInfo setInfo);
        void InputOutline(String inputPdf, String inputPass);
        void InputOutline(Stream inputStream, String inputPass);
        void InputOutline(String inputPdf, byte[] inputPass, Int32 length);
        void InputOutline(Stream inputStream, byte[] inputPass, Int32 length);
        void OutputOutline(String outputPdf, AhFileInfo setInfo);
        void OutputOutline(Stream outputStream, AhFileInfo setInfo);
        void CloseOutline();
        /// <summary>
        /// These take only a page number and no source, so they depend on a document the
        /// implementation has already loaded.
        /// </summary>
        float GetPaperSizeWidth(Int32 page);
        float GetPaperSizeHight(Int32 page);
        int   GetPaperRotate(Int32 page);
        /// <summary>
        /// NextOutline takes no index, so an implementation has to remember the position reached by
        /// EnumOutline or by the previous call.
        /// </summary>
        bool EnumOutline(Int32 index, AhOutlineInfo getInfo);
        bool NextOutline(AhOutlineInfo getInfo);
        bool DeleteOutline(Int32 index);
        bool AddOutline(AhOutlineInfo setInfo);
        bool ModifyOutline(AhOutlineInfo setInfo);
        bool InsertOutline(Int32 index, AhOutlineInfo setInfo);
        bool AppendOutline(Int32 index, AhOutlineInfo setInfo);
        /// <summary>
        /// NextAnnot takes no page, so the page and position set up by EnumAnnot have to be kept
        /// between calls.
        /// </summary>
        bool EnumAnnot(Int32 page, AhAnnotInfo getInfo);
        bool NextAnnot(AhAnnotInfo getInfo);
        bool CreateAnnot(Int32 page, AhAnnotInfo setInfo);
        bool ModifyAnnot(Int32 page, AhAnnotInfo setInfo);
        bool DeleteAnnot(Int32 page, AhAnnotInfo delInfo);
        bool DeleteAllAnnots(Int32 page);
        bool addEncryptDictionaryData(string nameobj, AhStringObject strobj);
        /// <summary>
        /// The input, the watermark source and the output all go in one call, and each source has
        /// its own password.
        /// </summary>
        void AddPDFWaterMark(String inputPdf, String inputPass, String waterPdf, String waterPass, String outputPdf, AhWaterMarkInfo waterInfo, AhFileInfo setInfo);
        void AddPDFWaterMark(Stream inputStream, String inputPass, Stream waterStream, String waterPass, Stream outputStream, AhWaterMarkInfo waterInfo, AhFileInfo setInfo);
        /// <summary>
        /// In the byte-array overloads, each password array has its own length argument,
        /// inputPassLength and waterPassLength.
        /// </summary>
        void AddPDFWaterMark(String inputPdf, byte[] inputPass, Int32 inputPassLength, String waterPdf, byte[] waterPass, Int32 waterPassLength, String outputPdf, AhWaterMarkInfo waterInfo, AhFileInfo setInfo);
        void AddPDFWaterMark(Stream inputStream, byte[] inputPass, Int32 inputPassLength, Stream waterStream, byte[] waterPass, Int32 waterPassLength, Stream outputStream, AhWaterMarkInfo waterInfo, AhFileInfo setInfo);
    }
}
