using System;
using System.Runtime.InteropServices;
using LanteTro;
using TortaNixCP;
using System.IO;

namespace LanteTro
{
  /// <summary>
  /// ALL Exception causes are collected.
  /// </summary>
  public enum AH_ERROR_CODE
    {
      /// <summary>
      /// Codes are grouped by number. Below 200 are per-operation errors, the 1000s file access,
      /// the 2000s filters, the 3000s security, the 4000s CMap files and the 5000s resources. Zero
      /// means success.
      /// </summary>
      IMAGE_PROCESSING_ERROR =		5100,
			INVALID_PAGE_NUMBER =		5006,
			INVALID_CMAP_FILE =			5004,
			INVALID_PASSWORD =			5002,
			NOT_ENOUGH_MEMORY =			5000,
			FONT_PROCESSING_ERROR =		4100,
			CANNOT_READ_CMAP_FILE =		4003,
			CANNOT_WRITE_CMAP_FILE =	4002,
			CANNOT_CLOSE_CMAP_FILE =	4001,
			CANNOT_OPEN_CMAP_FILE =		4000,
			COPYING_IS_NOT_ALLOWED =	3116,
			PRINTING_IS_NOT_ALLOWED =	3104,
			INVALID_OWNER_PASSWORD =	3002,
			INVALID_USER_PASSWORD =		3001,
			CANNOT_DECIPHER =			3000,
			INVALID_FILTER =			2001,
			THIS_FILTER_IS_NOT_SUPPORTED = 2000,
			INVALID_PARAMETER_VALUE =	1006,
			CANNOT_OPEN_PDF =			1005,
			CANNOT_CLOSE_PDF =			1004,
			CANNOT_WRITE_PDF =			1003,
			CANNOT_READ_PDF =			1002,
			INVALID_PDF =				1001,
			THIS_FILE_IS_NOT_PDF_OR_MAY_BE_CORRUPTED = 1000,
			OTHER_ERRORS =				190,
			CANNOT_FIND_LICENSE_FILE =	182,
			LICENSE_FILE_IS_EXPIRED =	181,
			/// <summary>
			/// This code marks the evaluation limit of three pages.
			/// </summary>
			EVALUATION_COPY_DOES_NOT_ALLOW_YOU_TO_USE_PDF_OVER_3PAGES=180,
			CPDF_ENCRYPT_FILE_EXCEPTION_ERROR =170,
			CPDF_OUTLINE_EDIT_EXCEPTION_ERROR =161,
			/// <summary>
			/// This is raised when an outline operation runs before inputOutline has opened a
			/// document.
			/// </summary>
			AH_TOOLKIT_INPUT_OUTLINE_HAS_NOT_BEEN_CALLED = 160,
			CONVERT_FILE_CANNOT_GET_PAGE_NUMBER = 156,
			CONVERT_FILE_CALLING_COM_CONTROL_FILE_IS_FAILED = 155,
			CONVERT_FILE_CANNOT_WRITE_THE_OUTPUT_FILE = 154,
			CONVERT_FILE_CONVERTING_INPUT_FILE_TO_PDF_FILE_IS_FAILED = 153,
			CONVERT_FILE_UNSUPPORTED_FILE =	152,
			CONVERT_FILE_PASSWORD_IS_SET_TO_THE_INPUT_FILE = 151,
			CONVERT_FILE_CANNOT_READ_THE_INPUT_FILE = 150,
			WEB_OPTIMIZE_THIS_PDF_IS_OPTIMIZED = 140,
			MERGE_FILE_INVALID_INPUT_PAGE_PARAMETER = 132,
			MERGE_FILE_NO_INPUT_FILE =		131,
			APPEND_MERGE_FILE_MAXIMUM_INPUT_FILE_NUMBER_IS_EXCEEDED = 130,
			AH_FILE_INFO_SET_PDF_INFO_EXCEPTION_ERROR = 110,
			CPDF_LINEARIZER_EXCEPTION_ERROR = 103,
			CPDF_TOOL_MERGE_EXCEPTION_ERROR_IN_JOINT_PROCESSING = 102,
			CPDF_TOOL_MERGE_EXCEPTION_ERROR=101,
			CPDF_FILE_INFO_EXCEPTION_ERROR=100,
			PDFTOOL_NO_ERROR =0
    }

  /// <summary>
  /// Annotation access privileges
  /// </summary>
  public enum ANNOT_FLAG_TYPE
    {
      /// <summary>
      /// Each value is a single bit, so flags combine with |. For example, PRINT | READONLY = 4 +
      /// 64 = 68.
      /// </summary>
      ANNOT_FLAG_TOGGLENOVIEW =	256,
			ANNOT_FLAG_LOCKED =			128,
			ANNOT_FLAG_READONLY =		64,
			ANNOT_FLAG_NOVIEW =			32,
			ANNOT_FLAG_NOROTATE =		16,
			ANNOT_FLAG_NOZOOM =			8,
			ANNOT_FLAG_PRINT =			4,
			ANNOT_FLAG_HIDDEN =			2,
			ANNOT_FLAG_INVISIBLE =		1
    }

  /// <summary>
  /// Annotation types
  /// </summary>
  public enum ANNOT_TYPE
    {
      ANNOT_FATTACH =	4,
			ANNOT_RSTAMP =	3,
			ANNOT_TEXTA =	2,
			ANNOT_LINK =	1,
			ANNOT_NONE =	0
    }

  /// <summary>
  /// Line types
  /// </summary>
  public enum BORDER_STYLE_TYPE
    {
      BORDER_STYLE_UNDERLINE =	5,
			BORDER_STYLE_INSET =		4,
			BORDER_STYLE_BEVELED =		3,
			BORDER_STYLE_DASHED =		2,
			BORDER_STYLE_SOLID =		1,
			BORDER_STYLE_NONE =			0
    }

  /// <summary>
  /// Date types
  /// </summary>
  public enum DATE_TYPE
    {
      DATE_MODIFY =	2,
			DATE_CREATE =	1,
			CREATE_DATE = DATE_CREATE, MODIFY_DATE = DATE_MODIFY
    }

  /// <summary>
  /// Editing privilege types
  /// </summary>
  public enum DOC_EDIT_TYPE
    {
      /// <summary>
      /// Numbering starts at 1, so a zero-initialised DOC_EDIT_TYPE matches no member.
      /// </summary>
      DOC_EDIT_ALL_ON =						6,
			DOC_EDIT_OPERATION_PAGE_ON =			5,
			DOC_EDIT_EXTRACTION_PAGE_OFF =			4,
			DOC_EDIT_FORM_FIELD_NOTES_ON =			3,
			DOC_EDIT_FORM_FIELD_ON =				2,
			DOC_EDIT_ALL_OFF =						1
    }

  /// <summary>
  /// Print privilege types
  /// </summary>
  public enum DOC_PRINT_TYPE
    {
      /// <summary>
      /// Numbering starts at 1, so default(DOC_PRINT_TYPE) is not a named value.
      /// </summary>
      DOC_PRINT_HIGH =		3,
			DOC_PRINT_LOW =			2,
			DOC_PRINT_OFF =			1
    }

  /// <summary>
  /// Encryption types
  /// </summary>
  public enum ENCRYPT_TYPE
    {
      /// <summary>
      /// Numbering starts at 1, so ENCRYPT_NOT is the lowest valid choice and 0 is unnamed.
      /// </summary>
      ENCRYPT_AES =	3,
			ENCRYPT_RC4 =	2,
			ENCRYPT_NOT =	1
    }

  /// <summary>
  /// File system code types
  /// </summary>
  public enum FILE_SYSTEM_CODE_TYPE
    {
      FILE_SYSTEM_CODE_UNIX =		3,
			FILE_SYSTEM_CODE_DOS =		2,
			FILE_SYSTEM_CODE_MAC =		1,
			FILE_SYSTEM_CODE_FILE =		0
    }

  /// <summary>
  /// Target window specification
  /// </summary>
  public enum LINKED_NEW_WINDOW_TYPE
    {
      LINKED_NEW_WINDOW_TRUE =	2,
			LINKED_NEW_WINDOW_FALSE =		1,
			LINKED_NEW_WINDOW_NONE =		0
    }

  /// <summary>
  /// Link target types
  /// </summary>
  public enum LINK_ANNOT_TYPE
    {
      LINK_ANNOT_OTHER =	3,
			LINK_ANNOT_LAUNCH =		2,
			LINK_ANNOT_LOCAL =		1,
			LINK_ANNOT_INFILE =		0
    }

  /// <summary>
  /// Emphasis type
  /// </summary>
  public enum LINK_HIGHLIGHT_MODE_TYPE
    {
      LINK_HIGHLIGHT_MODE_PUSH =		3,
			LINK_HIGHLIGHT_MODE_OUTLINE =	2,
			LINK_HIGHLIGHT_MODE_INVERT =	1,
			LINK_HIGHLIGHT_MODE_NONE =		0
    }

  /// <summary>
  /// Full screen mode types
  /// </summary>
  public enum NON_FULLSCREEN_TYPE
    {
      NON_FULLSCREEN_ATTCHMENTS =		5,
			NON_FULLSCREEN_OPTIONAL_CONTENT =		4,
			NON_FULLSCREEN_THUMBS =			3,
			NON_FULLSCREEN_OUTLINES =		2,
			NON_FULLSCREEN_NONE =			1,
			NON_FULLSCREEN_DEFAULT =		0
    }

  /// <summary>
  /// Document open specification types
  /// </summary>
  public enum OPEN_ACTION_TYPE
    {
      OPEN_ACTION_FIT_TOP =		3,
			OPEN_ACTION_FIT_HOR =		2,
			OPEN_ACTION_FIT_ALL =		1,
			OPEN_ACTION_DEFAULT =		0
    }

  /// <summary>
  /// Font types
  /// </summary>
  public enum OUTLINE_INFO_FONT_TYPE
    {
      OUTLINE_INFO_FONT_BOLD =		2,
			OUTLINE_INFO_FONT_ITALIC =		1,
			OUTLINE_INFO_FONT_NORMAL =		0
    }

  /// <summary>
  /// Display method types
  /// </summary>
  public enum OUTLINE_VIEW_TYPE
    {
      OUTLINE_VIEW_FITBV =	8,
			OUTLINE_VIEW_FITBH =	7,
			OUTLINE_VIEW_FITB =		6,
			OUTLINE_VIEW_FITR =		5,
			OUTLINE_VIEW_FITV =		4,
			OUTLINE_VIEW_FITH =		3,
			OUTLINE_VIEW_FIT =		2,
			OUTLINE_VIEW_XYZ =		1,
			OUTLINE_VIEW_NOTACTION =	0
    }

  /// <summary>
  /// Page layout types
  /// </summary>
  public enum PAGE_LAYOUT_TYPE
    {
      PAGE_LAYOUT_TWO_PAGE_RIGHT =		6,
			PAGE_LAYOUT_TWO_PAGE_LEFT =		5,
			PAGE_LAYOUT_TWO_COLUMN_RIGHT =	4,
			PAGE_LAYOUT_TWO_COLUMN_LEFT =	3,
			PAGE_LAYOUT_ONE_COLUMN =		2,
			PAGE_LAYOUT_SINGLE_PAGE =		1,
			PAGE_LAYOUT_DEFAULT =			0
    }

  /// <summary>
  /// Page display types  
  /// </summary>
  public enum PAGE_MODE_TYPE
    {
      PAGE_MODE_USE_ATTACHMENTS =		6,
			PAGE_MODE_USE_OPTIONAL_CONTENT =		5,
			PAGE_MODE_FULLSCREEN =			4,
			PAGE_MODE_USE_THUMBS =			3,
			PAGE_MODE_USE_OUTLINES =		2,
			PAGE_MODE_USE_NONE =			1,
			PAGE_MODE_DEFAULT =			0
    }

  /// <summary>
  /// PDF version specification types
  /// </summary>
  public enum PDF_VERSION_TYPE
    {
      /// <summary>
      /// The value is the minor version plus one. For example, PDF_VERSION_14 = 5 and
      /// PDF_VERSION_16 = 7. Zero is UNKNOWN.
      /// </summary>
      PDF_VERSION_16 =			7,
			PDF_VERSION_15 =			6,
			PDF_VERSION_14 =			5,
			PDF_VERSION_13 =			4,
			PDF_VERSION_12 =			3,
			PDF_VERSION_11 =			2,
			PDF_VERSION_10 =			1,
			PDF_VERSION_UNKNOWN =		0
    }

  /// <summary>
  /// String codes
  /// </summary>
  public enum STRING_TYPE
    {
      STRING_PRODUCER =	6,
			STRING_CREATOR =	5,
			STRING_KEYWORD =	4,
			STRING_AUTHOR =		3,
			STRING_SUBTITLE =	2,
			STRING_TITLE =		1,
			TITLE = STRING_TITLE, SUBJECT = STRING_SUBTITLE, AUTHOR = STRING_AUTHOR,
			KEYWORD = STRING_KEYWORD, CREATOR = STRING_CREATOR, PRODUCER = STRING_PRODUCER
    }

  /// <summary>
  /// URL string types
  /// </summary>
  public enum URI_STRING_TYPE
    {
      URI_STRING_HEX =	2,
			URI_STRING_LITERAL =			1
    }

  /// <summary>
  /// View settings
  /// </summary>
  public enum VIEW_PREF_TYPE
    {
      /// <summary>
      /// These are single bits that combine with |. For example, HIDE_TOOLBAR | HIDE_MENUBAR = 3.
      /// DEFAULT (0) means no bit is set. Without [Flags], ToString prints a combined value as a
      /// number.
      /// </summary>
      VIEW_PREF_DISP_DOCTITLE =	64,
			VIEW_PREF_DISP_R2L =		32,
			VIEW_PREF_CENTER_WINDOW =	16,
			VIEW_PREF_FIT_WINDOW =		8,
			VIEW_PREF_HIDE_UIWINDOW =	4,
			VIEW_PREF_HIDE_MENUBAR =	2,
			VIEW_PREF_HIDE_TOOLBAR =	1,
			VIEW_PREF_DEFAULT =			0
    }
  /// <summary>
  /// Watermarking location
  /// </summary>  
  public enum WATERMARK_BLOCK_TYPE
    {
			/// <summary>
			/// Numbering starts at 0, so a zero-initialised field means LEFT_TOP.
			/// </summary>
			WATERMARK_BLOCK_CENTER =		4,
			WATERMARK_BLOCK_RIGHT_BOTTOM =	3,
			WATERMARK_BLOCK_LEFT_BOTTOM =	2,
			WATERMARK_BLOCK_RIGHT_TOP =		1,
			WATERMARK_BLOCK_LEFT_TOP =		0
    }

  /// <summary>
  /// Specification types in overlapping with text
  /// </summary>
  public enum WATERMARK_ORDER_TYPE
    {
			/// <summary>
			/// Zero is FRONT, so a field left at its default places the watermark in front.
			/// </summary>
			WATERMARK_ORDER_BACK =			1,
			WATERMARK_ORDER_FRONT =			0
    }


  /// <summary>
  /// Page division types
  /// </summary>
  public enum WATERMARK_PAGE_TYPE
    {
			/// <summary>
			/// Zero is ALL, so the default value applies to every page.
			/// </summary>
			WATERMARK_PAGE_CUSTOM =		5,
			WATERMARK_PAGE_EVEN =		4,
			WATERMARK_PAGE_ODD =		3,
			WATERMARK_PAGE_LAST =		2,
			WATERMARK_PAGE_FIRST =		1,
			WATERMARK_PAGE_ALL =		0
    }

  public enum WINAPP_LAUNCH_INFO_TYPE
    {
			WINAPP_LAUNCH_INFO_PRINT =		1,
			WINAPP_LAUNCH_INFO_OPEN =		0
    }

  public partial class AhToolkit : IDisposable
    {
      protected unsafe TortaNixCP.AhToolkit* m_AhToolkit=null;
      protected bool disposed;
      protected unsafe void* m_inputWorkStream=null;

      ///Constructor
      public unsafe AhToolkit()
			{
				// The native toolkit object lives in unmanaged memory. AllocHGlobal leaves it
				// uninitialised, so the next line must write a default instance before any member
				// is called.
				m_AhToolkit = (TortaNixCP.AhToolkit*)Marshal.AllocHGlobal(sizeof(TortaNixCP.AhToolkit));
				*m_AhToolkit = new TortaNixCP.AhToolkit();
				m_inputWorkStream = null;
				disposed = false;
			}

      ///Destructor
    private unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
	          // This guard makes repeated Dispose calls do nothing after the first.
	          if( !this.disposed )
	        {
		         // Native memory is released only on this path. A call with false only marks the
		         // object as disposed.
		         if( disposing )
		      	{
				            if( m_AhToolkit != null ){
                        // The native teardown member has to run while the block is still
                        // allocated, so it comes before FreeHGlobal.
                        m_AhToolkit->mf_AhToolkit();
                        Marshal.FreeHGlobal((IntPtr)m_AhToolkit);
                      }
				           	// FreeHGlobal ignores a zero pointer, so this also holds when no input
				           	// stream was ever attached. The work stream's temporary file goes with it.
				           	ah_WorkStream.release((ah_WorkStream*)m_inputWorkStream);
				           	Marshal.FreeHGlobal((IntPtr)m_inputWorkStream);
                 }
		           }
	        disposed = true;
    }

    //IDisposable
    public virtual void Dispose()
			{
				this.Dispose(true);
				// Dispose has already released everything, so finalization is not needed.
				GC.SuppressFinalize(this);
			}

      /// <summary>
      ///  Clear the merged documents
      /// </summary>
      public unsafe void clearMergeFile()
      {
		    m_AhToolkit->clearMergeFile();
      }

      /// <summary>
      ///  Specify input stream
      /// </summary>
      public unsafe void inputOutline(System.IO.Stream inputStream, byte[] inputPassword, int length)
      {
	ah_WorkStream *workStream;

        unsafe{
    // The 512-byte block is not zeroed by AllocHGlobal, so the next line writes a default
    // ah_WorkStream into it before setStreamToAH_WorkStream fills it.
    workStream = (ah_WorkStream*)Marshal.AllocHGlobal(sizeof(ah_WorkStream));
    *workStream = new ah_WorkStream();
        }
        
	if( ah_WorkStream.setStreamToAH_WorkStream( workStream, inputStream ) )
	  {
	    // The block is kept in m_inputWorkStream so that Dispose can free it with the toolkit; the
	    // block of an earlier stream input is freed here, with its temporary file.
	    ah_WorkStream.release((ah_WorkStream*)m_inputWorkStream);
	    Marshal.FreeHGlobal((IntPtr)m_inputWorkStream);
	    m_inputWorkStream = workStream;
	    // The start of the filled block is read as a zero-terminated ANSI string, and that string
	    // stands in for a file name for the string overload below.
	    string fileNameString = new string( (sbyte*)workStream );
	    inputOutline(fileNameString, inputPassword, length);
	  }
	else
	  {
	    // The stream could not be attached to the work stream, so this is reported as a read
	    // failure and no outline document is opened. The block is not kept.
	    Marshal.FreeHGlobal((IntPtr)workStream);
	    throw new AhToolException(AH_ERROR_CODE.CANNOT_READ_PDF);
	  }
      }

      /// <summary>
      ///  Specify input stream
      /// </summary>
      public unsafe void inputOutline(System.IO.Stream inputStream, string inputPassword)
      {
	ah_WorkStream *workStream;
	unsafe{
    // The same 512-byte setup as the byte-password overload. The block must hold a default
    // ah_WorkStream before the stream is attached.
    workStream = (ah_WorkStream*)Marshal.AllocHGlobal(sizeof(ah_WorkStream));
    *workStream = new ah_WorkStream();
    }
	if( ah_WorkStream.setStreamToAH_WorkStream( workStream, inputStream ) )
	  {
	    ah_WorkStream.release((ah_WorkStream*)m_inputWorkStream);
	    Marshal.FreeHGlobal((IntPtr)m_inputWorkStream);
	    m_inputWorkStream = workStream;
	    // As in the other overload, the first bytes of the block are read up to the first zero
	    // byte and used as the input name.
	    string fileNameString = new string( (sbyte*)workStream );
	    inputOutline(fileNameString, inputPassword);
	  }
	else
	  {
	    Marshal.FreeHGlobal((IntPtr)workStream);
	    throw new AhToolException(AH_ERROR_CODE.CANNOT_READ_PDF);
	  }
      }


      /// <summary>
      ///  Close document for table of contents editing
      /// </summary>
      public unsafe void closeOutline()
      {
		    m_AhToolkit->closeOutline();
      }

      /// <summary>
      ///  Get maximum page number
      /// </summary>
      public unsafe int getOutlineMaxpage()
      {
		    return m_AhToolkit->getOutlineMaxpage();
      }

      /// <summary>
      ///  Get page rotation
      /// </summary>
      public unsafe int getOutlineRotate(int page)
      {
		    return m_AhToolkit->getOutlineRotate(page);
      }

      /// <summary>
      ///  Get all the items in the table of contents
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool enumOutline(int parentIndex, AhOutlineInfo outlineInfo)
      {
		    // This passes the native block behind outlineInfo, so the call reads or writes that
		    // object's own data.
		    TortaNixCP.AhOutlineInfo* ohOutlineInfo = outlineInfo.getOutlineInfo();
		    // The block is freed when outlineInfo is collected, so outlineInfo is kept alive until
		    // the engine is done with it; so with every record below.
		    bool result = m_AhToolkit->enumOutline(parentIndex, ohOutlineInfo);
		    GC.KeepAlive(outlineInfo);
		    return result;
      }

      /// <summary>
      ///  Get next item in the table of contents
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool nextOutline(AhOutlineInfo outlineInfo)
      {
		    TortaNixCP.AhOutlineInfo *ohOutlineInfo = outlineInfo.getOutlineInfo();
		    // There is no index here. The position carries over from the preceding enumOutline in
		    // the native toolkit, so call enumOutline first.
		    bool result = m_AhToolkit->nextOutline(ohOutlineInfo);
		    GC.KeepAlive(outlineInfo);
		    return result;
      }

      /// <summary>
      ///  Modify an outline
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool modifyOutline(AhOutlineInfo outlineInfo)
      {
		    TortaNixCP.AhOutlineInfo* ohOutlineInfo = outlineInfo.getOutlineInfo();
		    bool result = m_AhToolkit->modifyOutline(ohOutlineInfo);
		    GC.KeepAlive(outlineInfo);
		    return result;
      }

      /// <summary>
      ///  Delete an outline
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool deleteOutline(int outlineIndex)
      {
		    return m_AhToolkit->deleteOutline(outlineIndex);
      }
 
      /// <summary>
      ///  Add an outline
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool addOutline(AhOutlineInfo outlineInfo)
      {
		    TortaNixCP.AhOutlineInfo* ohOutlineInfo = outlineInfo.getOutlineInfo();
		    bool result = m_AhToolkit->addOutline(ohOutlineInfo);
		    GC.KeepAlive(outlineInfo);
		    return result;
      }

      /// <summary>
      ///  Insert an outline
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool insertOutline(int outlineIndex, AhOutlineInfo outlineInfo)
      {
		    TortaNixCP.AhOutlineInfo* ohOutlineInfo = outlineInfo.getOutlineInfo();
		    bool result = m_AhToolkit->insertOutline(outlineIndex, ohOutlineInfo);
		    GC.KeepAlive(outlineInfo);
		    return result;
      }

      /// <summary>
      ///  Append outline
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool appendOutline(int outlineIndex, AhOutlineInfo outlineInfo)
      {
		    TortaNixCP.AhOutlineInfo* ohOutlineInfo = outlineInfo.getOutlineInfo();
		    bool result = m_AhToolkit->appendOutline(outlineIndex, ohOutlineInfo);
		    GC.KeepAlive(outlineInfo);
		    return result;
      }
      

      /// <summary>
      ///  Retrieve all added annotations
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool enumAnnot(int page, AhAnnotInfo annotInfo)
      {
		    TortaNixCP.AhAnnotInfo *ohAnnotInfo = annotInfo.getAnnotInfo();
		    // This starts an annotation walk for one page. nextAnnot continues it on the same
		    // AhAnnotInfo.
		    bool result = m_AhToolkit->enumAnnot(page,ohAnnotInfo);
		    GC.KeepAlive(annotInfo);
		    return result;
      }

      /// <summary>
      ///  Retrieve next added annotation
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool nextAnnot(AhAnnotInfo annotInfo)
      {
		    TortaNixCP.AhAnnotInfo *ohAnnotInfo = annotInfo.getAnnotInfo();
		    bool result = m_AhToolkit->nextAnnot(ohAnnotInfo);
		    GC.KeepAlive(annotInfo);
		    return result;
      }

      /// <summary>
      ///  Modify annotation
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool modifyAnnot(int page, AhAnnotInfo annotInfo)
      {
		    TortaNixCP.AhAnnotInfo *ohAnnotInfo = annotInfo.getAnnotInfo();
		    bool result = m_AhToolkit->modifyAnnot(page, ohAnnotInfo);
		    GC.KeepAlive(annotInfo);
		    return result;
      }

      /// <summary>
      ///  Delete annotation
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool deleteAnnot(int page, AhAnnotInfo annotInfo)
      {
		    TortaNixCP.AhAnnotInfo *ohAnnotInfo = annotInfo.getAnnotInfo();
		    bool result = m_AhToolkit->deleteAnnot(page, ohAnnotInfo);
		    GC.KeepAlive(annotInfo);
		    return result;
      }

      /// <summary>
      ///  Delete all annotations
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool deleteAllAnnots(int page)
      {
		    return m_AhToolkit->deleteAllAnnots(page);
      }

      /// <summary>
      ///  Create annotation
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool createAnnot(int page, AhAnnotInfo annotInfo)
      {
		    TortaNixCP.AhAnnotInfo* ohAnnotInfo = annotInfo.getAnnotInfo();
		    bool result = m_AhToolkit->createAnnot(page, ohAnnotInfo);
		    GC.KeepAlive(annotInfo);
		    return result;
      }
    }
}
