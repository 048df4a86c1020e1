using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// Static holder with no fields, so no state is kept between calls on this side. It must be unsafe
/// because every member takes or returns raw pointers. Each extern carries Unmanaged, PreserveSig
/// and SuppressUnmanagedCodeSecurity: the body is native, the signature is used exactly as written
/// with no HRESULT-to-exception rewriting, and under code access security the permission stack walk
/// for unmanaged code is skipped on each call. A new declaration added here should carry the same
/// three settings so it behaves like its neighbours.
/// </summary>
unsafe internal class Module
{
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void delete(void* p0);

	/// <summary>
	/// Release routine for blocks from NewArray, which is declared next to FileInfoSetBytes2. Any
	/// buffer built with NewArray to feed the byte-taking calls has to come back here rather than
	/// to delete or free.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void DeleteArray(void* p0);

	/// <summary>
	/// Like ToolExceptionDestroy, this takes the exception pointer in order to end its life, so
	/// only one of the two should be applied to a given exception; calling both would release it
	/// twice. ToolExceptionGetCode and ToolExceptionGetMessage read through the same pointer and
	/// therefore belong before either disposal call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern TortaNixCP.AhToolException* ToolExceptionDeletingDestructor(TortaNixCP.AhToolException* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void* @new(uint p0);

	/// <summary>
	/// Reads the int code through the exception pointer, so it has to run while the object is still
	/// alive, before ToolExceptionDestroy or ToolExceptionDeletingDestructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int ToolExceptionGetCode(TortaNixCP.AhToolException* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolExceptionDestroy(TortaNixCP.AhToolException* p0);

	/// <summary>
	/// Each Create call takes and returns a pointer of its own object type. The returned pointer is
	/// what the matching getters, setters and Destroy call accept, so it is the handle to keep.
	/// Every Create declaration carries SpecialName and no Destroy declaration does; a new pair
	/// should follow the same pattern.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
	public static extern TortaNixCP.AhDateInfo* DateInfoCreate(TortaNixCP.AhDateInfo* p0);

	/// <summary>
	/// Ends a DateInfo made by DateInfoCreate. The FileInfoDate and AnnotInfoDate calls only borrow
	/// a DateInfo pointer, so destroy it only after the last of those calls that uses it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void DateInfoDestroy(TortaNixCP.AhDateInfo* p0);

	/// <summary>
	/// FileInfo is the object handed to most Toolkit actions and to ToolkitApplyWaterMark, so one
	/// FileInfo usually outlives several calls before FileInfoDestroy.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
	public static extern TortaNixCP.AhFileInfo* FileInfoCreate(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoDestroy(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
	public static extern TortaNixCP.AhOutlineInfo* OutlineInfoCreate(TortaNixCP.AhOutlineInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoDestroy(TortaNixCP.AhOutlineInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
	public static extern TortaNixCP.AhAnnotInfo* AnnotInfoCreate(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoDestroy(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
	public static extern TortaNixCP.AhWaterMarkInfo* WaterMarkInfoCreate(TortaNixCP.AhWaterMarkInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoDestroy(TortaNixCP.AhWaterMarkInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
	public static extern TortaNixCP.AhStringObject* StringObjectCreate(TortaNixCP.AhStringObject* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void StringObjectDestroy(TortaNixCP.AhStringObject* p0);

	/// <summary>
	/// Toolkit objects are the receivers of every Toolkit call further down; their first argument
	/// is always the pointer returned here.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
	public static extern TortaNixCP.AhToolkit* ToolkitCreate(TortaNixCP.AhToolkit* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitDestroy(TortaNixCP.AhToolkit* p0);

	/// <summary>
	/// ToolNetWrapper has only three calls: create, destroy and a string getter. Its string comes
	/// back as sbyte*, an 8-bit character pointer, unlike the 16-bit ushort* text returned by every
	/// other getter here.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolNetWrapperDestroy(TortaNixCP.AhToolNetWrapper* p0);

	/// <summary>
	/// Returns a narrow string pointer with no buffer supplied by the caller, so the characters
	/// live in memory the native side provides; read them before ToolNetWrapperDestroy runs on the
	/// same wrapper.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern sbyte* ToolNetWrapperGetString(TortaNixCP.AhToolNetWrapper* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
	public static extern TortaNixCP.AhToolNetWrapper* ToolNetWrapperCreate(TortaNixCP.AhToolNetWrapper* p0);

	/// <summary>
	/// Standard C remove: deletes the file named by the narrow null-terminated string and returns 0
	/// on success or nonzero on failure. RemoveWorkStream at the end of the class is the only
	/// caller defined here.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int remove(sbyte* p0);

	/// <summary>
	/// Standard C free for blocks from malloc; free on a null pointer does nothing, so releasing a
	/// failed allocation is harmless.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void free(void* p0);

	/// <summary>
	/// Returns 0 on success or EOF on failure. In standard C the stream is disassociated from its
	/// file whether or not closing succeeds, so the _iobuf pointer must not be used again after
	/// this call in either case.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int fclose(_iobuf* p0);

	/// <summary>
	/// Writes p2 items of p1 bytes each from p0 and returns the number of whole items written. With
	/// an item size of 1 the result is a byte count, so fwrite(buf, 1, 100, f) returning 60 means
	/// only 60 bytes went out. Both sizes are uint, so one call cannot describe more than
	/// uint.MaxValue items.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

	/// <summary>
	/// Both arguments are narrow null-terminated strings: the path, then a mode such as "rb". The
	/// result is null when the file cannot be opened, so check it before passing the _iobuf pointer
	/// to fread, fwrite, fseek, ftell or fclose.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern _iobuf* fopen(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Standard C malloc with a uint size; it returns null when memory is not available. malloc(0)
	/// may return either null or a unique pointer, and both of those results must still be accepted
	/// by free.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void* malloc(uint p0);

	/// <summary>
	/// Returns the count of whole items read; a result below p2 means end of file or an error. With
	/// an item size of 1 it is a byte count, for example fread(buf, 1, 4096, f) on a 1000-byte file
	/// returns 1000 and leaves the rest of buf untouched.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

	/// <summary>
	/// Returns the current position as an int, or -1 on failure. A common way to size a file:
	/// fseek(f, 0, 2) moves to the end, ftell then gives the length, and fseek(f, 0, 0) rewinds
	/// before fread. Because the result is an int, only positions up to int.MaxValue can be
	/// reported.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int ftell(_iobuf* p0);

	/// <summary>
	/// Returns 0 on success and nonzero on failure. The third argument is the origin: 0 is the
	/// start, 1 the current position and 2 the end, so fseek(f, -10, 2) places the position 10
	/// bytes before the end of the file. The offset is an int, which limits one move to about 2 GB
	/// in either direction.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int fseek(_iobuf* p0, int p1, int p2);

	/// <summary>
	/// Copies the exception's message into a caller-supplied 16-bit buffer; the int beside that
	/// buffer goes with it. The buffer is written by native code, so managed storage must be pinned
	/// with fixed for the call, while stackalloc memory needs no pinning.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* ToolExceptionGetMessage(TortaNixCP.AhToolException* p0, ushort* p1, int p2);

	/// <summary>
	/// DateInfo holds seven int fields, Field1 to Field7, and each has a setter and a getter.
	/// Values pass through unchanged with no range check on this side, so any int from int.MinValue
	/// to int.MaxValue reaches the native object; any validation happens natively.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void DateInfoSetField1(TortaNixCP.AhDateInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int DateInfoGetField1(TortaNixCP.AhDateInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void DateInfoSetField2(TortaNixCP.AhDateInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int DateInfoGetField2(TortaNixCP.AhDateInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void DateInfoSetField3(TortaNixCP.AhDateInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int DateInfoGetField3(TortaNixCP.AhDateInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void DateInfoSetField4(TortaNixCP.AhDateInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int DateInfoGetField4(TortaNixCP.AhDateInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void DateInfoSetField5(TortaNixCP.AhDateInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int DateInfoGetField5(TortaNixCP.AhDateInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void DateInfoSetField6(TortaNixCP.AhDateInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int DateInfoGetField6(TortaNixCP.AhDateInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void DateInfoSetField7(TortaNixCP.AhDateInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int DateInfoGetField7(TortaNixCP.AhDateInfo* p0);

	/// <summary>
	/// Renders the DateInfo as 16-bit text into the caller's buffer. This follows the same
	/// buffer-then-int shape as ToolExceptionGetMessage and the other text getters, so the same
	/// pinning rule applies.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* DateInfoToString(TortaNixCP.AhDateInfo* p0, ushort* p1, int p2);

	/// <summary>
	/// Takes an int selector ahead of the DateInfo pointer; the DateInfo must come from
	/// DateInfoCreate and stay alive for the call. FileInfoDate2 has the same shape, whereas the
	/// AnnotInfoDate calls take no selector.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoDate1(TortaNixCP.AhFileInfo* p0, int p1, TortaNixCP.AhDateInfo* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoDate2(TortaNixCP.AhFileInfo* p0, int p1, TortaNixCP.AhDateInfo* p2);

	/// <summary>
	/// Here the index comes before the buffer, while AnnotInfoGetIndexedText1 to 3 put the buffer
	/// first and both ints after it. All of these ints share one type, so the C# compiler cannot
	/// catch a swapped argument; follow each signature exactly.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* FileInfoGetIndexedText(TortaNixCP.AhFileInfo* p0, int p1, ushort* p2, int p3);

	/// <summary>
	/// Index then text, which is the reverse of the AnnotInfo indexed setters, since those take the
	/// text first and the int second.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetIndexedText(TortaNixCP.AhFileInfo* p0, int p1, ushort* p2);

	/// <summary>
	/// FileInfo ints: most have both a getter and a setter, but Int2 and Int5 have only a getter
	/// and Int12 has only a setter, so those three are one-directional from this class.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int FileInfoGetInt1(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetInt1(TortaNixCP.AhFileInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int FileInfoGetInt2(TortaNixCP.AhFileInfo* p0);

	/// <summary>
	/// U1 makes the runtime read the native result as a single byte, 0 for false and nonzero for
	/// true, instead of the default four-byte BOOL. Without it the three upper bytes of the return
	/// register would be read as well, so a native false could arrive as true. Flag1 to Flag4 have
	/// only getters.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool FileInfoGetFlag1(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool FileInfoGetFlag2(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool FileInfoGetFlag3(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool FileInfoGetFlag4(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool FileInfoGetFlag5(TortaNixCP.AhFileInfo* p0);

	/// <summary>
	/// Flag5, Flag6, Flag7, Flag8 and Flag10 have both a setter and a getter; Flag9, Flag11 and
	/// Flag12 are set-only, and Flag1 to Flag4 are get-only. The bool argument of the setters
	/// carries no MarshalAs attribute.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetFlag5(TortaNixCP.AhFileInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool FileInfoGetFlag6(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetFlag6(TortaNixCP.AhFileInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int FileInfoGetInt3(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetInt3(TortaNixCP.AhFileInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int FileInfoGetInt4(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetInt4(TortaNixCP.AhFileInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int FileInfoGetInt5(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int FileInfoGetInt6(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetInt6(TortaNixCP.AhFileInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int FileInfoGetInt7(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetInt7(TortaNixCP.AhFileInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int FileInfoGetInt8(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetInt8(TortaNixCP.AhFileInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int FileInfoGetInt9(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetInt9(TortaNixCP.AhFileInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetInt10(TortaNixCP.AhFileInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int FileInfoGetInt10(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetInt11(TortaNixCP.AhFileInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int FileInfoGetInt11(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetInt12(TortaNixCP.AhFileInfo* p0, int p1);

	/// <summary>
	/// Text1 is readable and writable; Text2, Text3 and Text5 are set-only and Text4 is get-only.
	/// The getter writes into the caller's buffer, which has to stay fixed for the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* FileInfoGetText1(TortaNixCP.AhFileInfo* p0, ushort* p1, int p2);

	/// <summary>
	/// No length travels with the text pointer, so the native side cannot learn the extent of the
	/// text from this call. Using fixed on a C# string yields a char* followed by a null char, and
	/// that pointer can be cast to ushort* for this argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetText1(TortaNixCP.AhFileInfo* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool FileInfoGetFlag7(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetFlag7(TortaNixCP.AhFileInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool FileInfoGetFlag8(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetFlag8(TortaNixCP.AhFileInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetFlag9(TortaNixCP.AhFileInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool FileInfoGetFlag10(TortaNixCP.AhFileInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetFlag10(TortaNixCP.AhFileInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetText2(TortaNixCP.AhFileInfo* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetText3(TortaNixCP.AhFileInfo* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetFlag11(TortaNixCP.AhFileInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetFlag12(TortaNixCP.AhFileInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* FileInfoGetText4(TortaNixCP.AhFileInfo* p0, ushort* p1, int p2);

	/// <summary>
	/// A byte buffer with its paired int. The buffer must stay put for the whole call, so it should
	/// be pinned managed memory or native memory such as a block from NewArray or malloc, released
	/// afterward by its own family.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetBytes1(TortaNixCP.AhFileInfo* p0, byte* p1, int p2);

	/// <summary>
	/// Array allocation routine whose blocks are released with DeleteArray. The size is a uint, so
	/// NewArray(1024) requests a 1024-byte block and one request cannot exceed uint.MaxValue.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void* NewArray(uint p0);

	/// <summary>
	/// Same buffer-and-int shape as FileInfoSetBytes1, and the same pinning and ownership rules
	/// apply.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetBytes2(TortaNixCP.AhFileInfo* p0, byte* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoSetText5(TortaNixCP.AhFileInfo* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void FileInfoReset(TortaNixCP.AhFileInfo* p0);

	/// <summary>
	/// OutlineInfo pointers are the objects that the ToolkitOutlineOp calls take, so fields are set
	/// here and read back after those calls through the matching getters.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int OutlineInfoGetInt1(TortaNixCP.AhOutlineInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoSetInt1(TortaNixCP.AhOutlineInfo* p0, int p1);

	/// <summary>
	/// The four results are written through pointers, so each one must point at writable float
	/// storage, for example float a, b, c, d; OutlineInfoGetRect(o, &amp;a, &amp;b, &amp;c,
	/// &amp;d). Stack locals need no pinning, while fields of a managed object need fixed to take
	/// their address.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoGetRect(TortaNixCP.AhOutlineInfo* p0, float* p1, float* p2, float* p3, 
		float* p4);

	/// <summary>
	/// The four floats are passed by value, so nothing needs to be pinned, unlike in the getter.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoSetRect(TortaNixCP.AhOutlineInfo* p0, float p1, float p2, float p3, float p4);

	/// <summary>
	/// Each bool* points at a one-byte cell, since a C# bool occupies one byte in memory. The
	/// native code writes the four flags straight into those cells with no marshalling step, so all
	/// four pointers must be valid.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoGetFlags(TortaNixCP.AhOutlineInfo* p0, bool* p1, bool* p2, bool* p3, bool* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoSetFlags(TortaNixCP.AhOutlineInfo* p0, bool p1, bool p2, bool p3, bool p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int OutlineInfoGetInt2(TortaNixCP.AhOutlineInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoSetInt2(TortaNixCP.AhOutlineInfo* p0, int p1);

	/// <summary>
	/// The outline's single text uses the usual getter shape, a buffer plus its int, and
	/// OutlineInfoSetText is the matching pointer-only setter.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* OutlineInfoGetText(TortaNixCP.AhOutlineInfo* p0, ushort* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoSetText(TortaNixCP.AhOutlineInfo* p0, ushort* p1);

	/// <summary>
	/// Three floats come back through pointers, and OutlineInfoSetValues takes three by value, the
	/// same arrangement as the rectangle pair but with three values instead of four.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoGetValues(TortaNixCP.AhOutlineInfo* p0, float* p1, float* p2, float* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoSetValues(TortaNixCP.AhOutlineInfo* p0, float p1, float p2, float p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int OutlineInfoGetInt3(TortaNixCP.AhOutlineInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoSetInt3(TortaNixCP.AhOutlineInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int OutlineInfoGetInt4(TortaNixCP.AhOutlineInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoSetInt4(TortaNixCP.AhOutlineInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int OutlineInfoGetInt5(TortaNixCP.AhOutlineInfo* p0);

	/// <summary>
	/// Flag1 is get-only, while Flag2 has both a getter and OutlineInfoSetFlag2; both getters
	/// return a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool OutlineInfoGetFlag1(TortaNixCP.AhOutlineInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool OutlineInfoGetFlag2(TortaNixCP.AhOutlineInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void OutlineInfoSetFlag2(TortaNixCP.AhOutlineInfo* p0, bool p1);

	/// <summary>
	/// AnnotInfo has the most calls of any object: ints Int1 to Int9, two floats, a float array,
	/// seven plain texts, three indexed texts, four dates, three rectangles, a value triple, single
	/// and grouped flags, and entry records. All of them take the AnnotInfo pointer first.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int AnnotInfoGetInt1(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetInt1(TortaNixCP.AhAnnotInfo* p0, int p1);

	/// <summary>
	/// Rect1 and Rect3 return void, while Rect2 also returns a one-byte bool; the floats are
	/// written through pointers in all three.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoGetRect1(TortaNixCP.AhAnnotInfo* p0, float* p1, float* p2, float* p3, float* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetRect1(TortaNixCP.AhAnnotInfo* p0, float p1, float p2, float p3, float p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoGetValues(TortaNixCP.AhAnnotInfo* p0, float* p1, float* p2, float* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetValues(TortaNixCP.AhAnnotInfo* p0, float p1, float p2, float p3);

	/// <summary>
	/// Text1 to Text7 each have a getter with a buffer and its int and a pointer-only setter, so
	/// none of the setters receives a length.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* AnnotInfoGetText1(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetText1(TortaNixCP.AhAnnotInfo* p0, ushort* p1);

	/// <summary>
	/// AnnotInfoDate1 to 4 take only the DateInfo pointer, with no int selector, unlike
	/// FileInfoDate1 and FileInfoDate2. The DateInfo must come from DateInfoCreate and outlive the
	/// call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoDate1(TortaNixCP.AhAnnotInfo* p0, TortaNixCP.AhDateInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoDate2(TortaNixCP.AhAnnotInfo* p0, TortaNixCP.AhDateInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int AnnotInfoGetInt2(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetInt2(TortaNixCP.AhAnnotInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int AnnotInfoGetInt3(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetInt3(TortaNixCP.AhAnnotInfo* p0, int p1);

	/// <summary>
	/// Float1 and Float2 are the only scalar float fields with both a getter and a setter, and they
	/// pass through with no conversion.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern float AnnotInfoGetFloat1(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetFloat1(TortaNixCP.AhAnnotInfo* p0, float p1);

	/// <summary>
	/// Int4 is the one AnnotInfo int with a getter and no setter.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int AnnotInfoGetInt4(TortaNixCP.AhAnnotInfo* p0);

	/// <summary>
	/// A float buffer plus its int in, a float pointer out; AnnotInfoSetFloats takes the same
	/// buffer-and-int pair in the other direction. A stackalloc float buffer needs no pinning,
	/// while a managed float[] must be fixed for the whole call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern float* AnnotInfoGetFloats(TortaNixCP.AhAnnotInfo* p0, float* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetFloats(TortaNixCP.AhAnnotInfo* p0, float* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* AnnotInfoGetText2(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetText2(TortaNixCP.AhAnnotInfo* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* AnnotInfoGetText3(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetText3(TortaNixCP.AhAnnotInfo* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoDate3(TortaNixCP.AhAnnotInfo* p0, TortaNixCP.AhDateInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoDate4(TortaNixCP.AhAnnotInfo* p0, TortaNixCP.AhDateInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern float AnnotInfoGetFloat2(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetFloat2(TortaNixCP.AhAnnotInfo* p0, float p1);

	/// <summary>
	/// Besides the four floats written through pointers, this returns a one-byte bool, so the call
	/// has two kinds of result; the bool is marshalled as U1, just like the other bool getters.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool AnnotInfoGetRect2(TortaNixCP.AhAnnotInfo* p0, float* p1, float* p2, float* p3, float* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetRect2(TortaNixCP.AhAnnotInfo* p0, float p1, float p2, float p3, float p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool AnnotInfoGetFlag1(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetFlag1(TortaNixCP.AhAnnotInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* AnnotInfoGetText4(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetText4(TortaNixCP.AhAnnotInfo* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* AnnotInfoGetText5(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetText5(TortaNixCP.AhAnnotInfo* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* AnnotInfoGetText6(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetText6(TortaNixCP.AhAnnotInfo* p0, ushort* p1);

	/// <summary>
	/// Two ints follow the buffer, and the setter takes text then one int. Both trailing ints share
	/// one type, so the compiler cannot flag a swap; match the native order exactly. IndexedText2
	/// and IndexedText3 repeat this shape.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* AnnotInfoGetIndexedText1(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetIndexedText1(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2);

	/// <summary>
	/// The __Cxx declarations deal only in void* and int, so their signatures tie them to no type
	/// in this class, and type checking gives no help in choosing their arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Looks up a text and answers with an int rather than a bool. The value is returned unchanged,
	/// so whatever sentinel the native side uses for a failed lookup reaches the caller as is.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int AnnotInfoFindText(TortaNixCP.AhAnnotInfo* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int __CxxDetectRethrow(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int AnnotInfoGetInt5(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetInt5(TortaNixCP.AhAnnotInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int AnnotInfoGetInt6(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetInt6(TortaNixCP.AhAnnotInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int AnnotInfoGetInt7(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetInt7(TortaNixCP.AhAnnotInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int AnnotInfoGetInt8(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetInt8(TortaNixCP.AhAnnotInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoGetRect3(TortaNixCP.AhAnnotInfo* p0, float* p1, float* p2, float* p3, float* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetRect3(TortaNixCP.AhAnnotInfo* p0, float p1, float p2, float p3, float p4);

	/// <summary>
	/// Same one-byte bool* output convention as OutlineInfoGetFlags, and AnnotInfoSetFlags takes
	/// the four values back by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoGetFlags(TortaNixCP.AhAnnotInfo* p0, bool* p1, bool* p2, bool* p3, bool* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetFlags(TortaNixCP.AhAnnotInfo* p0, bool p1, bool p2, bool p3, bool p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* AnnotInfoGetIndexedText2(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetIndexedText2(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* AnnotInfoGetIndexedText3(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetIndexedText3(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2);

	/// <summary>
	/// Three buffer-and-int pairs (p1 with p2, p3 with p4, p6 with p7) and one int output at p5.
	/// Each int follows the buffer it goes with, and p5 must point at writable int storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoGetEntry(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2, ushort* p3, int p4,
		int* p5, ushort* p6, int p7);

	/// <summary>
	/// Mirrors AnnotInfoGetEntry: text, text, int, text here matches buffer, buffer, int*, buffer
	/// there, so a value read with GetEntry can be passed straight back in the same positions.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoAddEntry(TortaNixCP.AhAnnotInfo* p0, ushort* p1, ushort* p2, int p3, ushort* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int AnnotInfoGetInt9(TortaNixCP.AhAnnotInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetInt9(TortaNixCP.AhAnnotInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern ushort* AnnotInfoGetText7(TortaNixCP.AhAnnotInfo* p0, ushort* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void AnnotInfoSetText7(TortaNixCP.AhAnnotInfo* p0, ushort* p1);

	/// <summary>
	/// Only setters are declared for WaterMarkInfo, so values written here cannot be read back
	/// through this class. The object reaches the toolkit as an argument of ToolkitApplyWaterMark.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetInt1(TortaNixCP.AhWaterMarkInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetInt2(TortaNixCP.AhWaterMarkInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetInt3(TortaNixCP.AhWaterMarkInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetFlag1(TortaNixCP.AhWaterMarkInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetFlag2(TortaNixCP.AhWaterMarkInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetText(TortaNixCP.AhWaterMarkInfo* p0, ushort* p1);

	/// <summary>
	/// The rectangle uses four floats by value, like the other SetRect calls, while
	/// WaterMarkInfoSetPosition takes two floats by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetRect(TortaNixCP.AhWaterMarkInfo* p0, float p1, float p2, float p3, float p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetFlag3(TortaNixCP.AhWaterMarkInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetPosition(TortaNixCP.AhWaterMarkInfo* p0, float p1, float p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetInt4(TortaNixCP.AhWaterMarkInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetFloat(TortaNixCP.AhWaterMarkInfo* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetFlag4(TortaNixCP.AhWaterMarkInfo* p0, bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void WaterMarkInfoSetFlag5(TortaNixCP.AhWaterMarkInfo* p0, bool p1);

	/// <summary>
	/// A StringObject is set, cleared or measured here and passed to ToolkitGetString; its length
	/// is an int read from the native object.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void StringObjectSetText(TortaNixCP.AhStringObject* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void StringObjectClear(TortaNixCP.AhStringObject* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int StringObjectGetLength(TortaNixCP.AhStringObject* p0);

	/// <summary>
	/// ToolkitAction1, 2, 5 and 6 come in overload pairs: one form takes its second text argument
	/// as a ushort pointer, and the other replaces that pointer with a byte pointer plus an int. C#
	/// picks the form from the argument types, so (tk, s1, s2, fi) binds here and (tk, s1, buf, n,
	/// fi) binds to the next declaration.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction1(TortaNixCP.AhToolkit* p0, ushort* p1, ushort* p2, TortaNixCP.AhFileInfo* p3);

	/// <summary>
	/// Byte-buffer form of ToolkitAction1; the buffer must stay pinned or be native memory for the
	/// whole call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction1(TortaNixCP.AhToolkit* p0, ushort* p1, byte* p2, int p3, 
		TortaNixCP.AhFileInfo* p4);

	/// <summary>
	/// Three text pointers; the byte form below swaps the second one for a buffer and its int,
	/// leaving the first and third as text.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction2(TortaNixCP.AhToolkit* p0, ushort* p1, ushort* p2, ushort* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction2(TortaNixCP.AhToolkit* p0, ushort* p1, byte* p2, int p3, ushort* p4);

	/// <summary>
	/// ToolkitAction3 and ToolkitAction7 have the same shape, one text and a FileInfo, and neither
	/// has a byte overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction3(TortaNixCP.AhToolkit* p0, ushort* p1, TortaNixCP.AhFileInfo* p2);

	/// <summary>
	/// Takes only the toolkit pointer, as does ToolkitAction8, so these act on state already held
	/// by the native toolkit object.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction4(TortaNixCP.AhToolkit* p0);

	/// <summary>
	/// Three text pointers and a FileInfo; the byte overload below keeps the first and third texts
	/// and replaces the second with a buffer and its int.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction5(TortaNixCP.AhToolkit* p0, ushort* p1, ushort* p2, ushort* p3, 
		TortaNixCP.AhFileInfo* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction5(TortaNixCP.AhToolkit* p0, ushort* p1, byte* p2, int p3, 
		ushort* p4, TortaNixCP.AhFileInfo* p5);

	/// <summary>
	/// Two text pointers; the byte overload below replaces the second one with a buffer and its
	/// int.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction6(TortaNixCP.AhToolkit* p0, ushort* p1, ushort* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction6(TortaNixCP.AhToolkit* p0, ushort* p1, byte* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction7(TortaNixCP.AhToolkit* p0, ushort* p1, TortaNixCP.AhFileInfo* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitAction8(TortaNixCP.AhToolkit* p0);

	/// <summary>
	/// Together with ToolkitGetSize and ToolkitGetCountAt this forms an indexed read: a count, then
	/// per-index queries. The index is passed straight through with no range check on this side.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int ToolkitGetCount(TortaNixCP.AhToolkit* p0);

	/// <summary>
	/// Takes an index and writes two floats through pointers, which must point at writable float
	/// storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitGetSize(TortaNixCP.AhToolkit* p0, int p1, float* p2, float* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int ToolkitGetCountAt(TortaNixCP.AhToolkit* p0, int p1);

	/// <summary>
	/// Each outline operation reports through a one-byte bool. Op1, Op6 and Op7 take an int plus an
	/// OutlineInfo, Op2, Op3 and Op5 take only the OutlineInfo, and Op4 takes only an int.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitOutlineOp1(TortaNixCP.AhToolkit* p0, int p1, TortaNixCP.AhOutlineInfo* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitOutlineOp2(TortaNixCP.AhToolkit* p0, TortaNixCP.AhOutlineInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitOutlineOp3(TortaNixCP.AhToolkit* p0, TortaNixCP.AhOutlineInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitOutlineOp4(TortaNixCP.AhToolkit* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitOutlineOp5(TortaNixCP.AhToolkit* p0, TortaNixCP.AhOutlineInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitOutlineOp6(TortaNixCP.AhToolkit* p0, int p1, TortaNixCP.AhOutlineInfo* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitOutlineOp7(TortaNixCP.AhToolkit* p0, int p1, TortaNixCP.AhOutlineInfo* p2);

	/// <summary>
	/// Annotation operations follow the same pattern: Op1, Op3, Op4 and Op6 take an int plus an
	/// AnnotInfo, Op2 takes only the AnnotInfo, and Op5 takes only an int; each returns a one-byte
	/// bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitAnnotOp1(TortaNixCP.AhToolkit* p0, int p1, TortaNixCP.AhAnnotInfo* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitAnnotOp2(TortaNixCP.AhToolkit* p0, TortaNixCP.AhAnnotInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitAnnotOp3(TortaNixCP.AhToolkit* p0, int p1, TortaNixCP.AhAnnotInfo* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitAnnotOp4(TortaNixCP.AhToolkit* p0, int p1, TortaNixCP.AhAnnotInfo* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitAnnotOp5(TortaNixCP.AhToolkit* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitAnnotOp6(TortaNixCP.AhToolkit* p0, int p1, TortaNixCP.AhAnnotInfo* p2);

	/// <summary>
	/// Takes a text pointer and a StringObject pointer and returns a one-byte bool. The
	/// StringObject must come from StringObjectCreate and stay alive for the call, and it can be
	/// measured afterward with StringObjectGetLength.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool ToolkitGetString(TortaNixCP.AhToolkit* p0, ushort* p1, TortaNixCP.AhStringObject* p2);

	/// <summary>
	/// Five text pointers, then a WaterMarkInfo and a FileInfo. The overload below keeps texts one,
	/// three and five and replaces texts two and four each with a byte buffer and its int, giving
	/// ten arguments instead of eight.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitApplyWaterMark(TortaNixCP.AhToolkit* p0, ushort* p1, ushort* p2, ushort* p3, ushort* p4, 
		ushort* p5, TortaNixCP.AhWaterMarkInfo* p6, TortaNixCP.AhFileInfo* p7);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void ToolkitApplyWaterMark(TortaNixCP.AhToolkit* p0, ushort* p1, byte* p2, int p3, ushort* p4, 
		byte* p5, int p6, ushort* p7, TortaNixCP.AhWaterMarkInfo* p8, 
		TortaNixCP.AhFileInfo* p9);

	/// <summary>
	/// Takes two untyped pointers with a uint between them and returns an int unchanged; the uint
	/// limits its range to uint.MaxValue.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int SafeCopy(void* p0, uint p1, void* p2);

	/// <summary>
	/// Reinterprets the bytes at b as a narrow null-terminated file name and hands them to remove.
	/// The int result of remove is dropped, so a caller cannot tell whether a file was deleted and
	/// would have to check for the file afterward if that matters.
	/// </summary>
	public static void RemoveWorkStream(LanteTro.ah_WorkStream* b) { remove((sbyte*)b); }
}
