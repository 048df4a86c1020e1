/*
 * Declares the ElnoRo contracts for the annotation, date, file-information, outline, string-list
 * and exception wrappers, plus enums for their option values and error codes. The interfaces are
 * mostly properties, with a few methods on the file-info and string-list shapes. Where an ElnoRo
 * enum is cast to a LanteTro one, as AhWaterMarkInfo does, only the numeric value carries over.
 * Changing a number here therefore changes what is sent, while renaming a member does not.
 */
namespace ElnoRo {
    using LanteTro;

    /// <summary>
    /// One property bag covers every annotation kind in ANNOT_TYPE: the common rectangle, color,
    /// border and markup groups sit beside kind-specific groups such as icon names, attached file,
    /// link target and launch fields.
    /// </summary>
    public interface IAhAnnotInfo {
        ANNOT_TYPE AnnotType { get; set; }

        float CommRectX1 { get; set; }

        float CommRectY1 { get; set; }

        float CommRectX2 { get; set; }

        float CommRectY2 { get; set; }

        float ColorR { get; set; }

        float ColorG { get; set; }

        float ColorB { get; set; }

        string Contents { get; set; }

        AhDateInfo CommDate { get; set; }

        /// <summary>
        /// A plain int so that ANNOT_FLAG_TYPE values can be ORed together: PRINT | READONLY gives
        /// 4 | 64 = 68.
        /// </summary>
        int AnnotFlag { get; set; }

        BORDER_STYLE_TYPE BorderStyle { get; set; }

        float BorderWidth { get; set; }

        /// <summary>
        /// BorderPatternCnt is a separate property from the BorderPattern array; the interface does
        /// not tie the two together.
        /// </summary>
        int BorderPatternCnt { get; set; }

        float[] BorderPattern { get; set; }

        string MarkUpText { get; set; }

        string MarkUpSubj { get; set; }

        AhDateInfo MarkUpDate { get; set; }

        float MarkUpCA { get; set; }

        float PopUpRectX1 { get; set; }

        float PopUpRectY1 { get; set; }

        float PopUpRectX2 { get; set; }

        float PopUpRectY2 { get; set; }

        string TextIconName { get; set; }

        string StampIconName { get; set; }

        string AttachedFileIconName { get; set; }

        string AttachedFileName { get; set; }

        FILE_SYSTEM_CODE_TYPE AttachFileSytemCode { get; set; }

        LINK_ANNOT_TYPE LinkType { get; set; }

        LINK_HIGHLIGHT_MODE_TYPE HighlightMode { get; set; }

        int LinkPageNumber { get; set; }

        OUTLINE_VIEW_TYPE ViewStyle { get; set; }

        float ViewParam1 { get; set; }

        float ViewParam2 { get; set; }

        float ViewParam3 { get; set; }

        float ViewParam4 { get; set; }

        /// <summary>
        /// Each ViewParamNullStateN pairs with the ViewParamN of the same number.
        /// </summary>
        bool ViewParamNullState1 { get; set; }

        bool ViewParamNullState2 { get; set; }

        bool ViewParamNullState3 { get; set; }

        bool ViewParamNullState4 { get; set; }

        string LinkedFileName { get; set; }

        FILE_SYSTEM_CODE_TYPE LinkedFileSytemCode { get; set; }

        string FileNameToLaunch { get; set; }

        FILE_SYSTEM_CODE_TYPE FileNameToLaunchFileSystemCode { get; set; }

        LINKED_NEW_WINDOW_TYPE LinkedNewWindowType { get; set; }

        string WinAppLaunchPath { get; set; }

        string WinAppLaunchDir { get; set; }

        WINAPP_LAUNCH_INFO_TYPE WinAppLaunchType { get; set; }

        string WinAppLaunchParam { get; set; }

        string WebPageURI { get; set; }
    }
    
    /// <summary>
    /// ANNOT_NONE is 0, so a default-initialized value reads as having no type.
    /// </summary>
    public enum ANNOT_TYPE {
        ANNOT_NONE = 0,
        ANNOT_LINK = 1,
        ANNOT_TEXTA = 2,
        ANNOT_RSTAMP = 3,
        ANNOT_FATTACH = 4,
    }
    
    /// <summary>
    /// Powers of two so the values combine bitwise; there is no zero member, so 0 in AnnotFlag
    /// means no flags are set.
    /// </summary>
    public enum ANNOT_FLAG_TYPE {
        ANNOT_FLAG_INVISIBLE = 1,
        ANNOT_FLAG_HIDDEN = 2,
        ANNOT_FLAG_PRINT = 4,
        ANNOT_FLAG_NOZOOM = 8,
        ANNOT_FLAG_NOROTATE = 16,
        ANNOT_FLAG_NOVIEW = 32,
        ANNOT_FLAG_READONLY = 64,
        ANNOT_FLAG_LOCKED = 128,
        ANNOT_FLAG_TOGGLENOVIEW = 256,
    }
    
    public enum BORDER_STYLE_TYPE {
        BORDER_STYLE_NONE = 0,
        BORDER_STYLE_SOLID = 1,
        BORDER_STYLE_DASHED = 2,
        BORDER_STYLE_BEVELED = 3,
        BORDER_STYLE_INSET = 4,
        BORDER_STYLE_UNDERLINE = 5,
    }
    
    /// <summary>
    /// DateString has only a getter, unlike the numeric fields, which can all be set.
    /// </summary>
    public interface IAhDateInfo {
        int Year { get; set; }

        int Month { get; set; }

        int Day { get; set; }

        int Hour { get; set; }

        int Min { get; set; }

        int Sec { get; set; }

        int Offset { get; set; }

        string DateString { get; }
    }
    
    /// <summary>
    /// Mixes read-only values (MaxPageNumber, WebOptimize, the Have/Open password flags,
    /// EncryptType), write-only settings (OpenActionFirstPage, PdfWebOptimize, the password strings
    /// and PdfHave flags) and read-write values, so some data can flow only one way.
    /// </summary>
    public interface IAhFileInfo {
        PDF_VERSION_TYPE PDFVersion { get; set; }

        string Title { get; set; }

        string SubTitle { get; set; }

        string Author { get; set; }

        string Keyword { get; set; }

        string Creator { get; set; }

        string Producer { get; set; }

        int MaxPageNumber { get; }

        AhDateInfo CreateDate { get; set; }

        AhDateInfo ModifyDate { get; set; }

        bool WebOptimize { get; }

        bool HaveUserPassword { get; }

        bool HaveOwnerPassword { get; }

        bool OpenOwnerPassword { get; }

        bool CopyPermission { get; set; }

        bool AccessPermission { get; set; }

        DOC_PRINT_TYPE DocPrint { get; set; }

        DOC_EDIT_TYPE DocEdit { get; set; }

        ENCRYPT_TYPE EncryptType { get; }

        PAGE_LAYOUT_TYPE PageLayout { get; set; }

        PAGE_MODE_TYPE PageMode { get; set; }

        int OpenFirstPage { get; set; }

        OPEN_ACTION_TYPE OpenActionFirstPage { set; }

        int ViewPreference { get; set; }

        NON_FULLSCREEN_TYPE NonFullScreen { get; set; }

        URI_STRING_TYPE URIActionType { get; set; }

        string URIActionString { get; set; }

        bool PdfDocInfo { get; set; }

        bool PdfEncryption { get; set; }

        bool PdfWebOptimize { set; }

        bool PdfOutline { get; set; }

        /// <summary>
        /// Passwords are write-only here and in the binary setters below, so none can be read back
        /// through this interface.
        /// </summary>
        string PdfUserPassword { set; }

        string PdfOwnerPassword { set; }

        bool PdfHaveUserPassword { set; }

        bool PdfHaveOwnerPassword { set; }

        string PDFHeaderString { get; set; }

        /// <summary>
        /// The binary form takes an explicit length alongside the array, matching AhToolkit's
        /// byte-array password overloads.
        /// </summary>
        void setBinaryUserPassword(byte[] password, int length);

        void setBinaryOwnerPassword(byte[] password, int length);

        void setIModeRedistributionProhibitedString();
    }
    
    /// <summary>
    /// Starts at 1, as do DOC_PRINT_TYPE and DOC_EDIT_TYPE, so default(T), which is 0, is not a
    /// named member of these enums.
    /// </summary>
    public enum ENCRYPT_TYPE {
        ENCRYPT_NOT = 1,
        ENCRYPT_RC4 = 2,
        ENCRYPT_AES = 3,
    }
    
    public enum DOC_PRINT_TYPE {
        DOC_PRINT_OFF = 1,
        DOC_PRINT_LOW = 2,
        DOC_PRINT_HIGH = 3,
    }
    
    public enum DOC_EDIT_TYPE {
        DOC_EDIT_ALL_OFF = 1,
        DOC_EDIT_FORM_FIELD_ON = 2,
        DOC_EDIT_FORM_FIELD_NOTES_ON = 3,
        DOC_EDIT_EXTRACTION_PAGE_OFF = 4,
        DOC_EDIT_OPERATION_PAGE_ON = 5,
        DOC_EDIT_ALL_ON = 6,
    }
    
    /// <summary>
    /// CurrentIndex and HasChildren are read-only while ParentIndex is settable, so a caller can
    /// assign a parent but only read back position and children.
    /// </summary>
    public interface IAhOutlineInfo {
        OUTLINE_VIEW_TYPE ViewStyle { get; set; }

        float ViewParam1 { get; set; }

        float ViewParam2 { get; set; }

        float ViewParam3 { get; set; }

        float ViewParam4 { get; set; }

        bool ViewParamNullState1 { get; set; }

        bool ViewParamNullState2 { get; set; }

        bool ViewParamNullState3 { get; set; }

        bool ViewParamNullState4 { get; set; }

        int CurrentPage { get; set; }

        string Title { get; set; }

        float ColorR { get; set; }

        float ColorG { get; set; }

        float ColorB { get; set; }

        int FontType { get; set; }

        bool Expand { get; set; }

        int CurrentIndex { get; }

        int ParentIndex { get; set; }

        bool HasChildren { get; }
    }
    
    /// <summary>
    /// AhToolkit.addEncryptDictionaryData takes an object of this shape as its string argument.
    /// </summary>
    public interface IAhStringObject {
        int size { get; }

        void clear();

        void push(string str);
    }

    public interface IAhToolException {
        AH_ERROR_CODE ErrorCode { get; }

        string ErrorMessage { get; }
    }

    /// <summary>
    /// Values mix hex and decimal literals. In decimal they are 0, 100-103, 110, 130-132, 140,
    /// 150-156, 160-161, 170, 180-182 and 190, then 1000-1006, 2000-2001, 3000-3002, 3104, 3116,
    /// 4000-4003, 4100, 5000, 5002, 5004, 5006 and 5100. For example, 0x83 is 131, right after 130,
    /// so check the decimal value before adding a member to avoid a collision.
    /// </summary>
    public enum AH_ERROR_CODE {
        PDFTOOL_NO_ERROR = 0,
        CPDF_FILE_INFO_EXCEPTION_ERROR = 0x64,
        CPDF_TOOL_MERGE_EXCEPTION_ERROR = 0x65,
        CPDF_TOOL_MERGE_EXCEPTION_ERROR_IN_JOINT_PROCESSING = 0x66,
        CPDF_LINEARIZER_EXCEPTION_ERROR = 0x67,
        AH_FILE_INFO_SET_PDF_INFO_EXCEPTION_ERROR = 110,
        APPEND_MERGE_FILE_MAXIMUM_INPUT_FILE_NUMBER_IS_EXCEEDED = 130,
        MERGE_FILE_NO_INPUT_FILE = 0x83,
        MERGE_FILE_INVALID_INPUT_PAGE_PARAMETER = 0x84,
        WEB_OPTIMIZE_THIS_PDF_IS_OPTIMIZED = 140,
        CONVERT_FILE_CANNOT_READ_THE_INPUT_FILE = 150,
        CONVERT_FILE_PASSWORD_IS_SET_TO_THE_INPUT_FILE = 0x97,
        CONVERT_FILE_UNSUPPORTED_FILE = 0x98,
        CONVERT_FILE_CONVERTING_INPUT_FILE_TO_PDF_FILE_IS_FAILED = 0x99,
        CONVERT_FILE_CANNOT_WRITE_THE_OUTPUT_FILE = 0x9a,
        CONVERT_FILE_CALLING_COM_CONTROL_FILE_IS_FAILED = 0x9b,
        CONVERT_FILE_CANNOT_GET_PAGE_NUMBER = 0x9c,
        AH_TOOLKIT_INPUT_OUTLINE_HAS_NOT_BEEN_CALLED = 160,
        CPDF_OUTLINE_EDIT_EXCEPTION_ERROR = 0xa1,
        CPDF_ENCRYPT_FILE_EXCEPTION_ERROR = 170,
        EVALUATION_COPY_DOES_NOT_ALLOW_YOU_TO_USE_PDF_OVER_3PAGES = 180,
        LICENSE_FILE_IS_EXPIRED = 0xb5,
        CANNOT_FIND_LICENSE_FILE = 0xb6,
        OTHER_ERRORS = 190,
        THIS_FILE_IS_NOT_PDF_OR_MAY_BE_CORRUPTED = 0x3e8,
        INVALID_PDF = 0x3e9,
        CANNOT_READ_PDF = 0x3ea,
        CANNOT_WRITE_PDF = 0x3eb,
        CANNOT_CLOSE_PDF = 0x3ec,
        CANNOT_OPEN_PDF = 0x3ed,
        INVALID_PARAMETER_VALUE = 0x3ee,
        THIS_FILTER_IS_NOT_SUPPORTED = 0x7d0,
        INVALID_FILTER = 0x7d1,
        CANNOT_DECIPHER = 0xbb8,
        INVALID_USER_PASSWORD = 0xbb9,
        INVALID_OWNER_PASSWORD = 0xbba,
        PRINTING_IS_NOT_ALLOWED = 0xc20,
        COPYING_IS_NOT_ALLOWED = 0xc2c,
        CANNOT_OPEN_CMAP_FILE = 0xfa0,
        CANNOT_CLOSE_CMAP_FILE = 0xfa1,
        CANNOT_WRITE_CMAP_FILE = 0xfa2,
        CANNOT_READ_CMAP_FILE = 0xfa3,
        FONT_PROCESSING_ERROR = 0x1004,
        NOT_ENOUGH_MEMORY = 0x1388,
        INVALID_PASSWORD = 0x138a,
        INVALID_CMAP_FILE = 0x138c,
        INVALID_PAGE_NUMBER = 0x138e,
        IMAGE_PROCESSING_ERROR = 0x13ec,
    }
    
    /// <summary>
    /// Used by AttachFileSytemCode, LinkedFileSytemCode and FileNameToLaunchFileSystemCode in
    /// IAhAnnotInfo; FILE_SYSTEM_CODE_FILE is the 0 default.
    /// </summary>
    public enum FILE_SYSTEM_CODE_TYPE {
        FILE_SYSTEM_CODE_FILE = 0,
        FILE_SYSTEM_CODE_MAC = 1,
        FILE_SYSTEM_CODE_DOS = 2,
        FILE_SYSTEM_CODE_UNIX = 3,
    }
}
