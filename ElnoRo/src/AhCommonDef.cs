/*
 * Wraps native LanteTro objects for annotations, dates, file properties, outline entries, string
 * lists and errors behind .NET properties, and adds groups of string constants for annotation icon
 * names. Each wrapper holds one native object, which is mostly created in its constructor and
 * mostly exposed through a get... method so other code can hand it to native calls. Most
 * properties forward to one native setter or getter, casting between this namespace's enums and
 * the LanteTro enums of the same name. Where the native side takes a whole group at once, such as
 * rectangle corners, RGB colors, view parameters or launch info, the setter reads the other
 * members back through their getters and sends the full group. Date properties build a fresh
 * AhDateInfo on each read. A few values, such as the file-system codes and the border pattern
 * count, live only in managed fields and must be set before the properties that pass them along.
 */
using System;

namespace ElnoRo
{
    /// <summary>
    /// Static name strings for text annotations, read by field name; for example,
    /// TEXT_ANNOT_NAME_TYPE.TEXT_ANNOT_NAME_NOTE yields "Note".
    /// </summary>
    public class TEXT_ANNOT_NAME_TYPE
    {
        public static String TEXT_ANNOT_NAME_COMMENT = "Comment";	//!< Comment ("Comment")
        public static String TEXT_ANNOT_NAME_KEY = "Key";		//!< Key ("Key")
        public static String TEXT_ANNOT_NAME_NOTE = "Note";	//!< Note ("Note")
        public static String TEXT_ANNOT_NAME_HELP = "Help";	//!< Help ("Help")
        public static String TEXT_ANNOT_NAME_NEWPARAGRAPH = "NewParagraph";	//!< New Paragraph ("NewParagraph")
        public static String TEXT_ANNOT_NAME_PARAGRAPH = "Paragraph";	//!< Paragraph ("Paragraph")
        public static String TEXT_ANNOT_NAME_INSERT = "Insert";	//!< Insert ("Insert")
    }

    /// <summary>
    /// Stamp annotation names in the same form. Multi-word names are written as one word with inner
    /// capitals and no spaces.
    /// </summary>
    public class STAMP_ANNOT_NAME_TYPE
    {
        public static String STAMP_ANNOT_NAME_APPROVED = "Approved";		//!< Approved ("Approved")
        public static String STAMP_ANNOT_NAME_EXPERIMENTAL = "Experimental";   	//!< Experimental ("Experimental")
        public static String STAMP_ANNOT_NAME_NOTAPPROVED = "NotApproved";		//!< Not Approved ("NotApproved")
        public static String STAMP_ANNOT_NAME_ASIS = "AsIs";			//!< As-Is ("AsIs")
        public static String STAMP_ANNOT_NAME_EXPIRED = "Expired";  		//!< Expired ("Expired")
        public static String STAMP_ANNOT_NAME_NOTFORPUBLIC = "NotForPublicRelease";	//!< Not For Public Release ("NotForPublicRelease")
        public static String STAMP_ANNOT_NAME_CONFIDENTIAL = "Confidential";	//!< Confidential ("Confidential")
        public static String STAMP_ANNOT_NAME_FINAL = "Final";		//!< Final ("Final")
        public static String STAMP_ANNOT_NAME_SOLD = "Sold";			//!< Sold ("Sold")
        public static String STAMP_ANNOT_NAME_DEPARTMENTAL = "Departmental";   	//!< Departmental ("Departmental")
        public static String STAMP_ANNOT_NAME_FORCOMMENT = "ForComment";		//!< For Comment ("ForComment")
        public static String STAMP_ANNOT_NAME_TOPSECRET = "TopSecret"; 	//!< Top Secret ("TopSecret")
        public static String STAMP_ANNOT_NAME_DRAFT = "Draft";		//!< Draft ("Draft")
        public static String STAMP_ANNOT_NAME_FORPUBLIC = "ForPublicRelease";	//!< For Public Release ("ForPublicRelease")
    }

    /// <summary>
    /// File-attachment annotation names in the same form, four entries in all.
    /// </summary>
    public class FATTACH_ANNOT_NAME_TYPE
    {
        public static String FATTACH_ANNOT_NAME_GRAPH = "Graph";	//!< Graph ("Graph")
        public static String FATTACH_ANNOT_NAME_PUSHPIN = "PushPin";	//!< Push Pin ("PushPin")
        public static String FATTACH_ANNOT_NAME_PAPERCLIP = "Paperclip";//!< Paperclip ("Paperclip")
        public static String FATTACH_ANNOT_NAME_TAG = "Tag";	//!< Tag ("Tag")
    }

    /// <summary>
    /// Managed view of one native annotation record. Most properties hold no managed state and read
    /// or write mcAnnotInfo on every access. The exceptions are the file-system codes, the border
    /// pattern count and buffer, and the cached date and launch fields below.
    /// </summary>
    public class AhAnnotInfo : IAhAnnotInfo
    {
        /// <summary>
        /// Native annotation object created by the constructor and returned by getAhAnnotInfo;
        /// every property read and write goes through it.
        /// </summary>
        LanteTro.AhAnnotInfo mcAnnotInfo;
        /// <summary>
        /// Holds the wrapper last passed to the CommDate setter or built by its getter; each read
        /// of CommDate replaces it.
        /// </summary>
        AhDateInfo m_CommDate;
        AhDateInfo m_MarkUpDate;
        /// <summary>
        /// The three file-system codes exist only here and are never sent on their own. Each is
        /// passed along every time the matching file name is read or written, so set the code
        /// before the name. Until it is set, a code holds its enum's zero value.
        /// </summary>
        FILE_SYSTEM_CODE_TYPE m_AttachFileSytemCode;
        FILE_SYSTEM_CODE_TYPE m_LinkedFileSytemCode;
        FILE_SYSTEM_CODE_TYPE m_FileNameToLaunchFileSystemCode;
        /// <summary>
        /// Refreshed together with the path, directory and parameter caches by any of the four
        /// launch getters.
        /// </summary>
        WINAPP_LAUNCH_INFO_TYPE m_WinAppLaunchType;

        /// <summary>
        /// Count sent with BorderPattern in both directions. Its setter changes only this field,
        /// and its getter reloads it from the native counter.
        /// </summary>
        int m_BorderPatternCnt = 0;
        /// <summary>
        /// The three-element array made here is replaced by a 256-element buffer in the
        /// constructor. The BorderPattern getter has the native object fill that buffer and returns
        /// the same array every time.
        /// </summary>
        float[] m_BorderPattern = new float[3];
        /// <summary>
        /// Launch caches start empty and are overwritten through the out parameters of
        /// getWinAppLaunchInfo on each launch getter call.
        /// </summary>
        String m_WinAppLaunchPath = "";
        String m_WinAppLaunchDir = "";
        String m_WinAppLaunchParam = "";

        public AhAnnotInfo()
        {
            mcAnnotInfo = new LanteTro.AhAnnotInfo();
            // Sizes the border pattern buffer at 256 floats, which is the room
            // getCommBorderPattern has to write into.
            this.m_BorderPattern = new float[256];
        }

        /// <summary>
        /// Returns the native object held in mcAnnotInfo, for calls that take the native type
        /// directly.
        /// </summary>
        public LanteTro.AhAnnotInfo getAhAnnotInfo()
        {
            return mcAnnotInfo;
        }

        public ANNOT_TYPE AnnotType
        {
            // Enum casts in both directions go by numeric value, so the two ANNOT_TYPE enums must
            // keep matching values.
            set { mcAnnotInfo.setAnnotType((LanteTro.ANNOT_TYPE)value); }
            get { return (ANNOT_TYPE)mcAnnotInfo.getAnnotType(); }
        }

        public float CommRectX1
        {
            // The native call takes all four corners, so the setter first reads the other three
            // through their getters. For example, with the rectangle at (0,0,100,50), setting
            // CommRectX1 = 10 sends setCommRect(10,0,100,50). Setting all four corners one by one
            // costs four native writes and twelve reads.
            set { mcAnnotInfo.setCommRect(value, CommRectY1, CommRectX2, CommRectY2); }
            get { return mcAnnotInfo.getCommRectX1(); }
        }

        public float CommRectY1
        {
            set { mcAnnotInfo.setCommRect(CommRectX1, value, CommRectX2, CommRectY2); }
            get { return mcAnnotInfo.getCommRectY1(); }
        }

        public float CommRectX2
        {
            set { mcAnnotInfo.setCommRect(CommRectX1, CommRectY1, value, CommRectY2); }
            get { return mcAnnotInfo.getCommRectX2(); }
        }

        public float CommRectY2
        {
            set { mcAnnotInfo.setCommRect(CommRectX1, CommRectY1, CommRectX2, value); }
            get { return mcAnnotInfo.getCommRectY2(); }
        }

        public float ColorR
        {
            // Colors follow the same read-back pattern. With the color at (1,0,0), setting ColorG
            // = 0.5 sends setCommColor(1,0.5,0).
            set { mcAnnotInfo.setCommColor(value, ColorG, ColorB); }
            get { return mcAnnotInfo.getCommColorR(); }
        }

        public float ColorG
        {
            set { mcAnnotInfo.setCommColor(ColorR, value, ColorB); }
            get { return mcAnnotInfo.getCommColorG(); }
        }

        public float ColorB
        {
            set { mcAnnotInfo.setCommColor(ColorR, ColorG, value); }
            get { return mcAnnotInfo.getCommColorB(); }
        }

        public String Contents
        {
            set { mcAnnotInfo.setCommContents(value); }
            get { return mcAnnotInfo.getCommContents(); }
        }

        public AhDateInfo CommDate
        {
            set
            {
                // Caches the given wrapper and passes its native date to the annotation. A null
                // value throws NullReferenceException on the next line.
                m_CommDate = value;
                mcAnnotInfo.setCommDate(m_CommDate.getAhDateInfo());
            }
            get
            {
                // Each read makes a new AhDateInfo, lets the native object fill its date, caches
                // it and returns it. Two reads therefore give two different instances.
                AhDateInfo obj = new AhDateInfo();
                mcAnnotInfo.getCommDate(obj.getAhDateInfo());
                m_CommDate = obj;
                return m_CommDate;
            }
        }

        public int AnnotFlag
        {
            set { mcAnnotInfo.setCommFlag(value); }
            get { return mcAnnotInfo.getCommFlag(); }
        }

        public BORDER_STYLE_TYPE BorderStyle
        {
            set { mcAnnotInfo.setCommBorderStyle((LanteTro.BORDER_STYLE_TYPE)value); }
            get { return (BORDER_STYLE_TYPE)mcAnnotInfo.getCommBorderStyle(); }
        }

        public float BorderWidth
        {
            set { mcAnnotInfo.setCommBorderWidth(value); }
            get { return mcAnnotInfo.getCommBorderWidth(); }
        }

        public int BorderPatternCnt
        {
            // Only stores the count; nothing reaches the native object until BorderPattern is set,
            // which sends this count with the array. Set this before BorderPattern.
            set { m_BorderPatternCnt = value; }
            get
            {
                // Reading reloads the count from the native counter. This overwrites any value set
                // here but not yet sent by the BorderPattern setter.
                m_BorderPatternCnt = mcAnnotInfo.getCommBorderPatternCounter();
                return m_BorderPatternCnt;
            }
        }

        public float[] BorderPattern
        {
            // Sends the array with the cached count. For example, BorderPatternCnt = 2 followed by
            // BorderPattern = {3,1} sends both floats with a count of 2.
            set { mcAnnotInfo.setCommBorderPattern(value, m_BorderPatternCnt); }
            get
            {
                // Uses the cached count, so read BorderPatternCnt first to bring it in line with
                // the native counter. The shared buffer is returned, so a caller keeping an
                // earlier result sees it change on the next read.
                mcAnnotInfo.getCommBorderPattern(m_BorderPattern, m_BorderPatternCnt);
                return m_BorderPattern;
            }
        }

        public String MarkUpText
        {
            set { mcAnnotInfo.setMarkUpText(value); }
            get { return mcAnnotInfo.getMarkUpText(); }
        }

        public String MarkUpSubj
        {
            set { mcAnnotInfo.setMarkUpSubj(value); }
            get { return mcAnnotInfo.getMarkUpSubj(); }
        }

        public AhDateInfo MarkUpDate
        {
            // Same caching and forwarding as CommDate, using the markup date of the native object.
            set
            {
                m_MarkUpDate = value;
                mcAnnotInfo.setMarkUpDate(m_MarkUpDate.getAhDateInfo());
            }
            get
            {
                // Builds a fresh wrapper per read, as CommDate does.
                AhDateInfo obj = new AhDateInfo();
                mcAnnotInfo.getMarkUpDate(obj.getAhDateInfo());
                m_MarkUpDate = obj;
                return m_MarkUpDate;
            }
        }

        public float MarkUpCA
        {
            set { mcAnnotInfo.setMarkUpCA(value); }
            get { return mcAnnotInfo.getMarkUpCA(); }
        }

        public float PopUpRectX1
        {
            // The popup rectangle uses the same read-back pattern as the comment rectangle: three
            // getter reads, then one setPopUpRect call with all four corners.
            set { mcAnnotInfo.setPopUpRect(value, PopUpRectY1, PopUpRectX2, PopUpRectY2); }
            get { return mcAnnotInfo.getPopUpRectX1(); }
        }

        public float PopUpRectY1
        {
            set { mcAnnotInfo.setPopUpRect(PopUpRectX1, value, PopUpRectX2, PopUpRectY2); }
            get { return mcAnnotInfo.getPopUpRectY1(); }
        }

        public float PopUpRectX2
        {
            set { mcAnnotInfo.setPopUpRect(PopUpRectX1, PopUpRectY1, value, PopUpRectY2); }
            get { return mcAnnotInfo.getPopUpRectX2(); }
        }

        public float PopUpRectY2
        {
            set { mcAnnotInfo.setPopUpRect(PopUpRectX1, PopUpRectY1, PopUpRectX2, value); }
            get { return mcAnnotInfo.getPopUpRectY2(); }
        }

        public String TextIconName
        {
            set { mcAnnotInfo.setTextIconName(value); }
            get { return mcAnnotInfo.getTextIconName(); }
        }

        public String StampIconName
        {
            set { mcAnnotInfo.setStampIconName(value); }
            get { return mcAnnotInfo.getStampIconName(); }
        }

        public String AttachedFileIconName
        {
            set { mcAnnotInfo.setAttachedFileIconName(value); }
            get { return mcAnnotInfo.getAttachedFileIconName(); }
        }

        public String AttachedFileName
        {
            // Passes AttachFileSytemCode to both calls, so the name is written and read under
            // whatever code is set at that moment.
            set { mcAnnotInfo.setAttachedFileName(value, (LanteTro.FILE_SYSTEM_CODE_TYPE)AttachFileSytemCode); }
            get { return mcAnnotInfo.getAttachedFileName((LanteTro.FILE_SYSTEM_CODE_TYPE)AttachFileSytemCode); }
        }

        public FILE_SYSTEM_CODE_TYPE AttachFileSytemCode
        {
            // Stores only; the code takes effect the next time AttachedFileName is read or
            // written.
            set { m_AttachFileSytemCode = value; }
            get { return m_AttachFileSytemCode; }
        }

        public LINK_ANNOT_TYPE LinkType
        {
            // LinkType, HighlightMode and ViewStyle cast by numeric value between the matching
            // enums.
            set { mcAnnotInfo.setLinkType((LanteTro.LINK_ANNOT_TYPE)value); }
            get { return (LINK_ANNOT_TYPE)mcAnnotInfo.getLinkType(); }
        }

        public LINK_HIGHLIGHT_MODE_TYPE HighlightMode
        {
            set { mcAnnotInfo.setLinkHighlight((LanteTro.LINK_HIGHLIGHT_MODE_TYPE)value); }
            get { return (LINK_HIGHLIGHT_MODE_TYPE)mcAnnotInfo.getLinkHighlight(); }
        }

        public int LinkPageNumber
        {
            set { mcAnnotInfo.setLinkPage(value); }
            get { return mcAnnotInfo.getLinkPage(); }
        }

        public OUTLINE_VIEW_TYPE ViewStyle
        {
            set { mcAnnotInfo.setLinkViewStyle((LanteTro.OUTLINE_VIEW_TYPE)value); }
            get { return (OUTLINE_VIEW_TYPE)mcAnnotInfo.getLinkViewStyle(); }
        }

        public float ViewParam1
        {
            // The four link view parameters are sent together. Setting one reads the other three
            // first; for example, with (0,0,0,0), setting ViewParam2 = 5 sends (0,5,0,0).
            set { mcAnnotInfo.setLinkViewParam(value, ViewParam2, ViewParam3, ViewParam4); }
            get { return mcAnnotInfo.getLinkViewParam1(); }
        }

        public float ViewParam2
        {
            set { mcAnnotInfo.setLinkViewParam(ViewParam1, value, ViewParam3, ViewParam4); }
            get { return mcAnnotInfo.getLinkViewParam2(); }
        }

        public float ViewParam3
        {
            set { mcAnnotInfo.setLinkViewParam(ViewParam1, ViewParam2, value, ViewParam4); }
            get { return mcAnnotInfo.getLinkViewParam3(); }
        }

        public float ViewParam4
        {
            set { mcAnnotInfo.setLinkViewParam(ViewParam1, ViewParam2, ViewParam3, value); }
            get { return mcAnnotInfo.getLinkViewParam4(); }
        }

        public bool ViewParamNullState1
        {
            set
            {
                // The four null-state flags are likewise sent in one native call, with the other
                // three read back through their getters.
                mcAnnotInfo.setLinkViewParamNullState(value,
                    ViewParamNullState2, ViewParamNullState3, ViewParamNullState4);
            }
            get { return mcAnnotInfo.getLinkViewParamNullState1(); }
        }

        public bool ViewParamNullState2
        {
            set
            {
                mcAnnotInfo.setLinkViewParamNullState(ViewParamNullState1,
                    value, ViewParamNullState3, ViewParamNullState4);
            }
            get { return mcAnnotInfo.getLinkViewParamNullState2(); }
        }

        public bool ViewParamNullState3
        {
            set
            {
                mcAnnotInfo.setLinkViewParamNullState(ViewParamNullState1,
                    ViewParamNullState2, value, ViewParamNullState4);
            }
            get { return mcAnnotInfo.getLinkViewParamNullState3(); }
        }

        public bool ViewParamNullState4
        {
            set
            {
                mcAnnotInfo.setLinkViewParamNullState(ViewParamNullState1,
                    ViewParamNullState2, ViewParamNullState3, value);
            }
            get { return mcAnnotInfo.getLinkViewParamNullState4(); }
        }

        public String LinkedFileName
        {
            // Uses LinkedFileSytemCode for both the write and the read, so set that code first.
            set { mcAnnotInfo.setLinkedFileName(value, (LanteTro.FILE_SYSTEM_CODE_TYPE)LinkedFileSytemCode); }
            get { return mcAnnotInfo.getLinkedFileName((LanteTro.FILE_SYSTEM_CODE_TYPE)LinkedFileSytemCode); }
        }

        public FILE_SYSTEM_CODE_TYPE LinkedFileSytemCode
        {
            set { m_LinkedFileSytemCode = value; }
            get { return m_LinkedFileSytemCode; }
        }

        public String FileNameToLaunch
        {
            // Uses FileNameToLaunchFileSystemCode for both the write and the read, so set that
            // code first.
            set { mcAnnotInfo.setFileNameToLaunch(value, (LanteTro.FILE_SYSTEM_CODE_TYPE)FileNameToLaunchFileSystemCode); }
            get { return mcAnnotInfo.getFileNameToLaunch((LanteTro.FILE_SYSTEM_CODE_TYPE)FileNameToLaunchFileSystemCode); }
        }

        public FILE_SYSTEM_CODE_TYPE FileNameToLaunchFileSystemCode
        {
            set { m_FileNameToLaunchFileSystemCode = value; }
            get { return m_FileNameToLaunchFileSystemCode; }
        }

        public LINKED_NEW_WINDOW_TYPE LinkedNewWindowType
        {
            set { mcAnnotInfo.setLinkedNewWindowType((LanteTro.LINKED_NEW_WINDOW_TYPE)value); }
            get { return (LINKED_NEW_WINDOW_TYPE)mcAnnotInfo.getLinkedNewWindowType(); }
        }

        /// <summary>
        /// The launch path, directory, type and parameter go to the native object in one call.
        /// Like the rectangle setters, a setter reads the other three parts back through their
        /// getters. Each getter reads all four from the native object into the cached fields.
        /// </summary>
        public String WinAppLaunchPath
        {
            // Supplying the directory, type and parameter calls three getters. Each is a full
            // native read, and each runs before the single write.
            set { mcAnnotInfo.setWinAppLaunchInfo(value, WinAppLaunchDir, (LanteTro.WINAPP_LAUNCH_INFO_TYPE)WinAppLaunchType, WinAppLaunchParam); }
            get
            {
                // One native call returns the type and fills path, directory and parameter through
                // out arguments straight into the cached fields. Every launch getter refreshes all
                // four caches this way.
                m_WinAppLaunchType = (WINAPP_LAUNCH_INFO_TYPE)mcAnnotInfo.getWinAppLaunchInfo(
                    out m_WinAppLaunchPath, out m_WinAppLaunchDir, out m_WinAppLaunchParam);
                return m_WinAppLaunchPath;
            }
        }

        public String WinAppLaunchDir
        {
            set { mcAnnotInfo.setWinAppLaunchInfo(WinAppLaunchPath, value, (LanteTro.WINAPP_LAUNCH_INFO_TYPE)WinAppLaunchType, WinAppLaunchParam); }
            get
            {
                // Same full refresh as the path getter; only the returned field differs.
                m_WinAppLaunchType = (WINAPP_LAUNCH_INFO_TYPE)mcAnnotInfo.getWinAppLaunchInfo(
                    out m_WinAppLaunchPath, out m_WinAppLaunchDir, out m_WinAppLaunchParam);
                return m_WinAppLaunchDir;
            }
        }

        /// <summary>
        /// The setter sends the current path, directory and parameter with the new type.
        /// </summary>
        public WINAPP_LAUNCH_INFO_TYPE WinAppLaunchType
        {
            set { mcAnnotInfo.setWinAppLaunchInfo(WinAppLaunchPath, WinAppLaunchDir, (LanteTro.WINAPP_LAUNCH_INFO_TYPE)value, WinAppLaunchParam); }
            get
            {
                m_WinAppLaunchType = (WINAPP_LAUNCH_INFO_TYPE)mcAnnotInfo.getWinAppLaunchInfo(
                    out m_WinAppLaunchPath, out m_WinAppLaunchDir, out m_WinAppLaunchParam);
                return m_WinAppLaunchType;
            }
        }

        public String WinAppLaunchParam
        {
            set { mcAnnotInfo.setWinAppLaunchInfo(WinAppLaunchPath, WinAppLaunchDir, (LanteTro.WINAPP_LAUNCH_INFO_TYPE)WinAppLaunchType, value); }
            get
            {
                // Same full refresh; returns the parameter cache.
                m_WinAppLaunchType = (WINAPP_LAUNCH_INFO_TYPE)mcAnnotInfo.getWinAppLaunchInfo(
                    out m_WinAppLaunchPath, out m_WinAppLaunchDir, out m_WinAppLaunchParam);
                return m_WinAppLaunchParam;
            }
        }

        public String WebPageURI
        {
            set { mcAnnotInfo.setWebPageURI(value); }
            get { return mcAnnotInfo.getWebPageURI(); }
        }

        public int readAttachedFile(String path)
        {
            // Returns the native int result unchanged; this wrapper does not interpret it.
            return mcAnnotInfo.readAttachedFile(path);
        }

        public int readAttachedFile(System.IO.Stream stream)
        {
            // Stream overload of the same call, with the result passed through as is.
            return mcAnnotInfo.readAttachedFile(stream);
        }

        public int writeAttachedFile(String path)
        {
            // Returns the native result unchanged, as the read methods do.
            return mcAnnotInfo.writeAttachedFile(path);
        }

        public int writeAttachedFile(System.IO.Stream stream)
        {
            return mcAnnotInfo.writeAttachedFile(stream);
        }
    }

    /// <summary>
    /// Managed view of a native date. Each part forwards to its own native setter and getter, with
    /// no range checks here.
    /// </summary>
    public class AhDateInfo : IAhDateInfo
    {
        /// <summary>
        /// Native date object that date properties of AhAnnotInfo and AhFileInfo pass to, or have
        /// filled by, their native objects.
        /// </summary>
        LanteTro.AhDateInfo mcDateInfo;

        public AhDateInfo()
        {
            this.mcDateInfo = new LanteTro.AhDateInfo();
        }

        public AhDateInfo(AhDateInfo obj)
        {
            // Assigns obj's native date object instead of constructing a new one. A null obj
            // throws NullReferenceException.
            this.mcDateInfo = obj.mcDateInfo;
        }

        /// <summary>
        /// Used by the date setters to pass this date to native code, and by the date getters as
        /// the target the native side fills.
        /// </summary>
        public LanteTro.AhDateInfo getAhDateInfo()
        {
            return mcDateInfo;
        }

        public int Year
        {
            set { mcDateInfo.setYear(value); }
            get { return mcDateInfo.getYear(); }
        }

        public int Month
        {
            set { mcDateInfo.setMonth(value); }
            get { return mcDateInfo.getMonth(); }
        }

        public int Day
        {
            set { mcDateInfo.setDay(value); }
            get { return mcDateInfo.getDay(); }
        }

        public int Hour
        {
            set { mcDateInfo.setHour(value); }
            get { return mcDateInfo.getHour(); }
        }

        public int Min
        {
            set { mcDateInfo.setMin(value); }
            get { return mcDateInfo.getMin(); }
        }

        public int Sec
        {
            set { mcDateInfo.setSec(value); }
            get { return mcDateInfo.getSec(); }
        }

        /// <summary>
        /// Forwarded as given; any meaning or range of the offset is handled natively.
        /// </summary>
        public int Offset
        {
            set { mcDateInfo.setOffset(value); }
            get { return mcDateInfo.getOffset(); }
        }

        public String DateString
        {
            // Read-only; the string is produced by the native date object.
            get { return mcDateInfo.getDateString(); }
        }
    }

    /// <summary>
    /// Managed view of native document properties. Metadata strings go through one native string
    /// call keyed by STRING_TYPE, dates through one date call keyed by DATE_TYPE, and other
    /// settings through their own native calls.
    /// </summary>
    public class AhFileInfo : IAhFileInfo
    {
        /// <summary>
        /// Native file info created in the constructor and returned by getAhFileInfo.
        /// </summary>
        LanteTro.AhFileInfo mcFileInfo;
        /// <summary>
        /// Cache of the last date set or read; the getters replace it on each read.
        /// </summary>
        AhDateInfo m_CreateDate;
        AhDateInfo m_ModifyDate;

        public AhFileInfo()
        {
            this.mcFileInfo = new LanteTro.AhFileInfo();
        }

        public LanteTro.AhFileInfo getAhFileInfo()
        {
            return mcFileInfo;
        }

        public PDF_VERSION_TYPE PDFVersion
        {
            set { mcFileInfo.setPdfVersion((LanteTro.PDF_VERSION_TYPE)value); }
            get { return (PDF_VERSION_TYPE)mcFileInfo.getPdfVersion(); }
        }

        public String Title
        {
            // Title uses the generic string call with the TITLE key. Subject, author, keyword,
            // creator and producer differ only in the key.
            set { mcFileInfo.setStringData(LanteTro.STRING_TYPE.TITLE, value); }
            get { return mcFileInfo.getStringData(LanteTro.STRING_TYPE.TITLE); }
        }

        public String SubTitle
        {
            // SubTitle reads and writes the SUBJECT key.
            set { mcFileInfo.setStringData(LanteTro.STRING_TYPE.SUBJECT, value); }
            get { return mcFileInfo.getStringData(LanteTro.STRING_TYPE.SUBJECT); }
        }

        public String Author
        {
            set { mcFileInfo.setStringData(LanteTro.STRING_TYPE.AUTHOR, value); }
            get { return mcFileInfo.getStringData(LanteTro.STRING_TYPE.AUTHOR); }
        }

        public String Keyword
        {
            set { mcFileInfo.setStringData(LanteTro.STRING_TYPE.KEYWORD, value); }
            get { return mcFileInfo.getStringData(LanteTro.STRING_TYPE.KEYWORD); }
        }

        public String Creator
        {
            set { mcFileInfo.setStringData(LanteTro.STRING_TYPE.CREATOR, value); }
            get { return mcFileInfo.getStringData(LanteTro.STRING_TYPE.CREATOR); }
        }

        public String Producer
        {
            set { mcFileInfo.setStringData(LanteTro.STRING_TYPE.PRODUCER, value); }
            get { return mcFileInfo.getStringData(LanteTro.STRING_TYPE.PRODUCER); }
        }

        public int MaxPageNumber
        {
            // Read-only page count taken from the native object on each access.
            get { return mcFileInfo.getMaxPageNumber(); }
        }

        public AhDateInfo CreateDate
        {
            set
            {
                m_CreateDate = value;
                // Caches the wrapper and sends its native date under CREATE_DATE.
                mcFileInfo.setDateData(LanteTro.DATE_TYPE.CREATE_DATE, m_CreateDate.getAhDateInfo());
            }
            get
            {
                // Fresh wrapper per read, filled from the CREATE_DATE entry.
                AhDateInfo obj = new AhDateInfo();
                mcFileInfo.getDateData(LanteTro.DATE_TYPE.CREATE_DATE, obj.getAhDateInfo());
                m_CreateDate = obj;
                return m_CreateDate;
            }
        }

        public AhDateInfo ModifyDate
        {
            set
            {
                m_ModifyDate = value;
                // Caches the wrapper and sends its native date under MODIFY_DATE.
                mcFileInfo.setDateData(LanteTro.DATE_TYPE.MODIFY_DATE, m_ModifyDate.getAhDateInfo());
            }
            get
            {
                // Fresh wrapper per read, filled from the MODIFY_DATE entry.
                AhDateInfo obj = new AhDateInfo();
                mcFileInfo.getDateData(LanteTro.DATE_TYPE.MODIFY_DATE, obj.getAhDateInfo());
                m_ModifyDate = obj;
                return m_ModifyDate;
            }
        }

        public bool WebOptimize
        {
            // Read-only here; the matching write is PdfWebOptimize, which has no getter.
            get { return mcFileInfo.getWebOptimize(); }
        }

        public bool HaveUserPassword
        {
            // Read-only; PdfHaveUserPassword is the matching setter.
            get { return mcFileInfo.getHaveUserPassword(); }
        }

        public bool HaveOwnerPassword
        {
            // Read-only; PdfHaveOwnerPassword is the matching setter.
            get { return mcFileInfo.getHaveOwnerPassword(); }
        }

        public bool OpenOwnerPassword
        {
            // Reads the native getHaveOpenOwnerPassword value.
            get { return mcFileInfo.getHaveOpenOwnerPassword(); }
        }

        public bool CopyPermission
        {
            set { mcFileInfo.setCopyPermission(value); }
            get { return mcFileInfo.getCopyPermission(); }
        }

        public bool AccessPermission
        {
            set { mcFileInfo.setAccessPermission(value); }
            get { return mcFileInfo.getAccessPermission(); }
        }

        public DOC_PRINT_TYPE DocPrint
        {
            set { mcFileInfo.setDocPrint((LanteTro.DOC_PRINT_TYPE)value); }
            get { return (DOC_PRINT_TYPE)mcFileInfo.getDocPrint(); }
        }

        public DOC_EDIT_TYPE DocEdit
        {
            set { mcFileInfo.setDocEdit((LanteTro.DOC_EDIT_TYPE)value); }
            get { return (DOC_EDIT_TYPE)mcFileInfo.getDocEdit(); }
        }

        public ENCRYPT_TYPE EncryptType
        {
            // Read-only; the encryption setting written through PdfEncryption is a separate native
            // value.
            get { return (ENCRYPT_TYPE)mcFileInfo.getEncryptType(); }
        }

        public PAGE_LAYOUT_TYPE PageLayout
        {
            set { mcFileInfo.setPageLayout((LanteTro.PAGE_LAYOUT_TYPE)value); }
            get { return (PAGE_LAYOUT_TYPE)mcFileInfo.getPageLayout(); }
        }

        public PAGE_MODE_TYPE PageMode
        {
            set { mcFileInfo.setPageMode((LanteTro.PAGE_MODE_TYPE)value); }
            get { return (PAGE_MODE_TYPE)mcFileInfo.getPageMode(); }
        }

        public int OpenFirstPage
        {
            set { mcFileInfo.setOpenFirstPage(value); }
            get { return mcFileInfo.getOpenFirstPage(); }
        }

        public OPEN_ACTION_TYPE OpenActionFirstPage
        {
            // Write-only; there is no getter for the first-page open action.
            set { mcFileInfo.setOpenActionFirstPage((LanteTro.OPEN_ACTION_TYPE)value); }
        }

        public int ViewPreference
        {
            set { mcFileInfo.setViewPreference(value); }
            get { return mcFileInfo.getViewPreference(); }
        }

        public NON_FULLSCREEN_TYPE NonFullScreen
        {
            set { mcFileInfo.setNonFullScreen((LanteTro.NON_FULLSCREEN_TYPE)value); }
            get { return (NON_FULLSCREEN_TYPE)mcFileInfo.getNonFullScreen(); }
        }

        public URI_STRING_TYPE URIActionType
        {
            set { mcFileInfo.setURIActionsType((LanteTro.URI_STRING_TYPE)value); }
            get { return (URI_STRING_TYPE)mcFileInfo.getURIActionsType(); }
        }

        public String URIActionString
        {
            set { mcFileInfo.setURIActionsURI(value); }
            get { return mcFileInfo.getURIActionsURI(); }
        }

        public bool PdfDocInfo
        {
            set { mcFileInfo.setDocInfo(value); }
            get { return mcFileInfo.getDocInfo(); }
        }

        public bool PdfEncryption
        {
            set { mcFileInfo.setEncryption(value); }
            get { return mcFileInfo.getEncryption(); }
        }

        public bool PdfWebOptimize
        {
            set { mcFileInfo.setWebOptimize(value); }
        }

        public bool PdfOutline
        {
            set { mcFileInfo.setCanOutlines(value); }
            get { return mcFileInfo.getCanOutlines(); }
        }

        public String PdfUserPassword
        {
            // Write-only, so a password set here cannot be read back through this class.
            set { mcFileInfo.setUserPassword(value); }
        }

        public String PdfOwnerPassword
        {
            // Write-only, as PdfUserPassword is.
            set { mcFileInfo.setOwnerPassword(value); }
        }

        public bool PdfHaveUserPassword
        {
            set { mcFileInfo.setHaveUserPassword(value); }
        }

        public bool PdfHaveOwnerPassword
        {
            set { mcFileInfo.setHaveOwnerPassword(value); }
        }

        public String PDFHeaderString
        {
            set { mcFileInfo.setPDFHeaderString(value); }
            get { return mcFileInfo.getPDFHeaderString(); }
        }

        public void setIModeRedistributionProhibitedString()
        {
            // Takes no arguments and returns nothing; the native object applies its own fixed
            // string.
            mcFileInfo.setIModeRedistributionProhibitedString();
        }

        public void setBinaryUserPassword(byte[] password, int length)
        {
            // The length is passed separately from the array and goes to the native call unchecked
            // here.
            mcFileInfo.setBinaryUserPassword(password, length);
        }

        public void setBinaryOwnerPassword(byte[] password, int length)
        {
            // Same as the user password call, passing the array and length through unchanged.
            mcFileInfo.setBinaryOwnerPassword(password, length);
        }
    }

    /// <summary>
    /// Managed view of one native outline entry. View parameters, null flags and colors use the
    /// same read-back-then-write pattern as AhAnnotInfo.
    /// </summary>
    public class AhOutlineInfo : IAhOutlineInfo
    {
        LanteTro.AhOutlineInfo mcOutlineInfo;

        public AhOutlineInfo()
        {
            this.mcOutlineInfo = new LanteTro.AhOutlineInfo();
        }

        public OUTLINE_VIEW_TYPE ViewStyle
        {
            // Casts by numeric value between the two OUTLINE_VIEW_TYPE enums.
            set { mcOutlineInfo.setViewStyle((LanteTro.OUTLINE_VIEW_TYPE)value); }
            get { return (OUTLINE_VIEW_TYPE)mcOutlineInfo.getViewStyle(); }
        }
        /// <summary>
        /// Returns the native outline object for calls that take the native type.
        /// </summary>
        public LanteTro.AhOutlineInfo getAhOutlineInfo()
        {
            return mcOutlineInfo;
        }

        public float ViewParam1
        {
            // Reads the other three parameters, then sends all four in one setViewParam call.
            set { mcOutlineInfo.setViewParam(value, ViewParam2, ViewParam3, ViewParam4); }
            get { return mcOutlineInfo.getViewParam1(); }
        }

        public float ViewParam2
        {
            set { mcOutlineInfo.setViewParam(ViewParam1, value, ViewParam3, ViewParam4); }
            get { return mcOutlineInfo.getViewParam2(); }
        }

        public float ViewParam3
        {
            set { mcOutlineInfo.setViewParam(ViewParam1, ViewParam2, value, ViewParam4); }
            get { return mcOutlineInfo.getViewParam3(); }
        }

        public float ViewParam4
        {
            set { mcOutlineInfo.setViewParam(ViewParam1, ViewParam2, ViewParam3, value); }
            get { return mcOutlineInfo.getViewParam4(); }
        }

        public bool ViewParamNullState1
        {
            set
            {
                // Reads the other three flags, then sends all four in one setViewParamNullState
                // call.
                mcOutlineInfo.setViewParamNullState(value,
                    ViewParamNullState2, ViewParamNullState3, ViewParamNullState4);
            }
            get { return mcOutlineInfo.getViewParamNullState1(); }
        }

        public bool ViewParamNullState2
        {
            set
            {
                mcOutlineInfo.setViewParamNullState(ViewParamNullState1,
                    value, ViewParamNullState3, ViewParamNullState4);
            }
            get { return mcOutlineInfo.getViewParamNullState2(); }
        }

        public bool ViewParamNullState3
        {
            set
            {
                mcOutlineInfo.setViewParamNullState(ViewParamNullState1,
                    ViewParamNullState2, value, ViewParamNullState4);
            }
            get { return mcOutlineInfo.getViewParamNullState3(); }
        }

        public bool ViewParamNullState4
        {
            set
            {
                mcOutlineInfo.setViewParamNullState(ViewParamNullState1,
                    ViewParamNullState2, ViewParamNullState3, value);
            }
            get { return mcOutlineInfo.getViewParamNullState4(); }
        }

        public int CurrentPage
        {
            set { mcOutlineInfo.setCurrentPage(value); }
            get { return mcOutlineInfo.getCurrentPage(); }
        }

        public String Title
        {
            set { mcOutlineInfo.setTitle(value); }
            get { return mcOutlineInfo.getTitle(); }
        }

        public float ColorR
        {
            // With the color at (0,0,1), setting ColorR = 1 sends setColor(1,0,1).
            set { mcOutlineInfo.setColor(value, ColorG, ColorB); }
            get { return mcOutlineInfo.getColorR(); }
        }

        public float ColorG
        {
            set { mcOutlineInfo.setColor(ColorR, value, ColorB); }
            get { return mcOutlineInfo.getColorG(); }
        }

        public float ColorB
        {
            set { mcOutlineInfo.setColor(ColorR, ColorG, value); }
            get { return mcOutlineInfo.getColorB(); }
        }

        public int FontType
        {
            set { mcOutlineInfo.setFontType(value); }
            get { return mcOutlineInfo.getFontType(); }
        }

        public bool Expand
        {
            set { mcOutlineInfo.setOutlineExpand(value); }
            get { return mcOutlineInfo.getOutlineExpand(); }
        }

        public int CurrentIndex
        {
            // Read-only, as is HasChildren; ParentIndex is the only index this class can write.
            get { return mcOutlineInfo.getCurrentIndex(); }
        }

        public int ParentIndex
        {
            set { mcOutlineInfo.setParentIndex(value); }
            get { return mcOutlineInfo.getParentIndex(); }
        }

        public bool HasChildren
        {
            get { return mcOutlineInfo.getHasChildren(); }
        }
    }

    /// <summary>
    /// Managed view of a native list of strings, with size, clear and push forwarded directly.
    /// </summary>
    public class AhStringObject : IAhStringObject
    {
        LanteTro.AhStringObject mcStringObject;

        public AhStringObject()
        {
            mcStringObject = new LanteTro.AhStringObject();
        }

        public LanteTro.AhStringObject getAhStringObject()
        {
            return mcStringObject;
        }

        public int size
        {
            // Asked of the native object on every read; no count is kept here.
            get { return mcStringObject.size(); }
        }

        public void clear()
        {
            mcStringObject.clear();
        }

        public void push(String str)
        {
            mcStringObject.push(str);
        }
    }

    /// <summary>
    /// Exception wrapper whose code and message come from a native exception object, not from the
    /// base class.
    /// </summary>
    public class AhToolException : System.ApplicationException, IAhToolException
    {
        LanteTro.AhToolException mcException;

        /// <summary>
        /// Casts the public error code to the LanteTro enum by numeric value and builds the native
        /// exception from it.
        /// </summary>
        public AhToolException(AH_ERROR_CODE errorCode)
        {
            mcException = new LanteTro.AhToolException((LanteTro.AH_ERROR_CODE)errorCode);
        }

        /// <summary>
        /// Carries the code of a native exception; the catch blocks of AhToolkit use this.
        /// </summary>
        public AhToolException(LanteTro.AH_ERROR_CODE errorCode)
        {
            mcException = new LanteTro.AhToolException(errorCode);
        }

        public AhToolException(AhToolException e)
        {
            // Builds a new native exception from e's error code. A null e throws
            // NullReferenceException.
            this.mcException = new LanteTro.AhToolException(e.mcException.getErrorCode());
        }

        public AH_ERROR_CODE ErrorCode
        {
            // Casts the native code back to the public enum by numeric value.
            get { return (AH_ERROR_CODE)mcException.getErrorCode(); }
        }

        public String ErrorMessage
        {
            // Comes from the native exception. The base Message keeps the default text of
            // ApplicationException's parameterless constructor.
            get { return mcException.getErrorMessage(); }
        }
    }
}
