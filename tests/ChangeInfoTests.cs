/*
 * Exercises ChangeInfomation, which rewrites a PDF with the document information, viewer settings,
 * header string and security held in an AhFileInfo. Each test writes an output and reads it back,
 * either through GetFileInfo or through PDFsharp via Pdfs. The helpers below build the settings
 * records and read files back, so each test changes only the fields it checks. toolkit and pdfs
 * are inherited from ToolkitTest: pdfs.Make creates an input with the given page count, and PathOf
 * names a file beside it. The last test measures glibc's heap to check that settings objects
 * release their native memory.
 */
using System.Runtime.InteropServices;
using System.Xml.Linq;
using ElnoRo;
using PdfSharp.Pdf;

public class ChangeInfoTests : ToolkitTest
{
    /// <summary>
    /// Builds a timestamp of 23:58:59 on the last day of the year, with an offset in minutes from
    /// UTC.
    /// </summary>
    static AhDateInfo Date(int year, int offset)
    {
        return new AhDateInfo { Year = year, Month = 12, Day = 31, Hour = 23, Min = 58, Sec = 59, Offset = offset };
    }

    /// <summary>
    /// Turns on encryption with both passwords and the widest print, edit, copy and access
    /// permissions, so a test can narrow one permission and see that only it changes.
    /// </summary>
    static AhFileInfo Encrypted(string user, string owner, PDF_VERSION_TYPE version)
    {
        return new AhFileInfo
        {
            PDFVersion = version, PdfEncryption = true, PdfHaveUserPassword = true, PdfHaveOwnerPassword = true,
            PdfUserPassword = user, PdfOwnerPassword = owner, DocPrint = DOC_PRINT_TYPE.DOC_PRINT_HIGH,
            DocEdit = DOC_EDIT_TYPE.DOC_EDIT_ALL_ON, CopyPermission = true, AccessPermission = true,
        };
    }

    /// <summary>
    /// With the default empty password this throws AhToolException when the file needs a user
    /// password, and the first test relies on that.
    /// </summary>
    AhFileInfo ReadBack(string path, string password = "")
    {
        var info = new AhFileInfo();
        toolkit.GetFileInfo(path, password, info);
        return info;
    }

    [Fact]
    public void ChangeInfomation_writes_information_version_view_and_security()
    {
        string input = pdfs.Make("in.pdf", 3);
        var set = Encrypted("new-user", "new-owner", PDF_VERSION_TYPE.PDF_VERSION_15);
        set.PdfDocInfo = true;
        set.Title = "T"; set.SubTitle = "S"; set.Author = "A"; set.Keyword = "K"; set.Creator = "C"; set.Producer = "P";
        set.CreateDate = Date(2019, 60);
        set.ModifyDate = Date(2022, -120);
        set.PageLayout = PAGE_LAYOUT_TYPE.PAGE_LAYOUT_TWO_PAGE_RIGHT;
        set.PageMode = PAGE_MODE_TYPE.PAGE_MODE_USE_THUMBS;
        set.NonFullScreen = NON_FULLSCREEN_TYPE.NON_FULLSCREEN_OUTLINES;
        set.ViewPreference = (int)(VIEW_PREF_TYPE.VIEW_PREF_HIDE_TOOLBAR | VIEW_PREF_TYPE.VIEW_PREF_DISP_R2L);
        set.OpenFirstPage = 2;
        set.OpenActionFirstPage = OPEN_ACTION_TYPE.OPEN_ACTION_FIT_ALL;
        set.URIActionType = URI_STRING_TYPE.URI_STRING_HEX;
        set.URIActionString = "https://example.org/";
        set.DocPrint = DOC_PRINT_TYPE.DOC_PRINT_LOW;
        set.CopyPermission = false;
        string output = pdfs.PathOf("out.pdf");
        toolkit.ChangeInfomation(input, "", output, set);

        // AssertSound checks the output with PDFsharp, opening it with the owner password.
        Pdfs.AssertSound(output, "new-owner");
        // The output has a user password, so reading it with none must fail.
        Assert.Throws<AhToolException>(() => ReadBack(output));
        AhFileInfo info = ReadBack(output, "new-owner");
        // OpenOwnerPassword is true only when the password given was the owner's; the user
        // password on the last line gives false.
        Assert.True(info.OpenOwnerPassword);
        Assert.Equal(("T", "S", "A", "K", "C", "P"), (info.Title, info.SubTitle, info.Author, info.Keyword, info.Creator, info.Producer));
        // The offset is in minutes: 60 becomes +01'00' and -120 becomes -02'00', after the date
        // fields written as YYYYMMDDHHmmSS.
        Assert.Equal("D:20191231235859+01'00'", info.CreateDate.DateString);
        Assert.Equal("D:20221231235859-02'00'", info.ModifyDate.DateString);
        Assert.Equal(PDF_VERSION_TYPE.PDF_VERSION_15, info.PDFVersion);
        Assert.Equal(PAGE_LAYOUT_TYPE.PAGE_LAYOUT_TWO_PAGE_RIGHT, info.PageLayout);
        Assert.Equal(PAGE_MODE_TYPE.PAGE_MODE_USE_THUMBS, info.PageMode);
        Assert.Equal(NON_FULLSCREEN_TYPE.NON_FULLSCREEN_OUTLINES, info.NonFullScreen);
        // The OR of HIDE_TOOLBAR and DISP_R2L, stored as an int, is expected back as 33.
        Assert.Equal(33, info.ViewPreference);
        Assert.Equal(2, info.OpenFirstPage);
        Assert.Equal(URI_STRING_TYPE.URI_STRING_HEX, info.URIActionType);
        Assert.Equal("https://example.org/", info.URIActionString);
        // Version 1.5 is below 1.6, so RC4 is expected, as the version test below also shows.
        Assert.Equal((true, true, ENCRYPT_TYPE.ENCRYPT_RC4), (info.HaveUserPassword, info.HaveOwnerPassword, info.EncryptType));
        // Only the narrowed print level and copy flag differ from what Encrypted set; edit and
        // access keep their values.
        Assert.Equal((DOC_PRINT_TYPE.DOC_PRINT_LOW, DOC_EDIT_TYPE.DOC_EDIT_ALL_ON, false, true),
            (info.DocPrint, info.DocEdit, info.CopyPermission, info.AccessPermission));
        Assert.False(ReadBack(output, "new-user").OpenOwnerPassword);
    }

    [Fact]
    public void Stream_overload_and_binary_passwords()
    {
        var set = new AhFileInfo { PDFVersion = PDF_VERSION_TYPE.PDF_VERSION_14, PdfEncryption = true, PdfHaveUserPassword = true, PdfHaveOwnerPassword = true };
        // The length argument says how many bytes count: 2 of the 3, so the trailing zero byte is
        // not part of the user password.
        set.setBinaryUserPassword(new byte[] { 0xE9, 0x41, 0x00 }, 2);
        set.setBinaryOwnerPassword(new byte[] { 0xFF, 0x01 }, 2);
        // The stream overload writes into the MemoryStream, which is then saved so the path
        // overload of GetFileInfo can read it.
        var output = new MemoryStream();
        using (var input = File.OpenRead(pdfs.Make("in.pdf", 1)))
            toolkit.ChangeInfomation(input, "", output, set);
        File.WriteAllBytes(pdfs.PathOf("out.pdf"), output.ToArray());

        var info = new AhFileInfo();
        // The byte overload of GetFileInfo, given the owner bytes, must report owner access.
        toolkit.GetFileInfo(pdfs.PathOf("out.pdf"), new byte[] { 0xFF, 0x01 }, 2, info);
        Assert.True(info.OpenOwnerPassword);
        // The string overload with this two-character text must open the file as the user, so the
        // string and byte forms of the password agree.
        Assert.False(ReadBack(pdfs.PathOf("out.pdf"), "\u00e9A").OpenOwnerPassword);
    }

    [Fact]
    public void Version_chooses_RC4_below_16_and_AES_from_16()
    {
        string input = pdfs.Make("in.pdf", 1);
        // Each pair is a version and the cipher expected for it: 1.4 gives RC4 and 1.6 gives AES.
        foreach (var (version, type) in new[] { (PDF_VERSION_TYPE.PDF_VERSION_14, ENCRYPT_TYPE.ENCRYPT_RC4), (PDF_VERSION_TYPE.PDF_VERSION_16, ENCRYPT_TYPE.ENCRYPT_AES) })
        {
            toolkit.ChangeInfomation(input, "", pdfs.PathOf("out.pdf"), Encrypted("u", "o", version));
            Assert.Equal(type, ReadBack(pdfs.PathOf("out.pdf"), "o").EncryptType);
        }
        // A default AhFileInfo leaves encryption off, so this output reads without a password.
        toolkit.ChangeInfomation(input, "", pdfs.PathOf("plain.pdf"), new AhFileInfo());
        Assert.Equal(ENCRYPT_TYPE.ENCRYPT_NOT, ReadBack(pdfs.PathOf("plain.pdf")).EncryptType);
    }

    [Fact]
    public void Print_and_edit_permissions_round_trip()
    {
        string input = pdfs.Make("in.pdf", 1);
        // Every print and edit combination is written and read back with the user password, and
        // each round overwrites the same out.pdf.
        foreach (DOC_PRINT_TYPE print in Enum.GetValues<DOC_PRINT_TYPE>())
            foreach (DOC_EDIT_TYPE edit in Enum.GetValues<DOC_EDIT_TYPE>())
            {
                var set = Encrypted("u", "o", PDF_VERSION_TYPE.PDF_VERSION_16);
                set.DocPrint = print;
                set.DocEdit = edit;
                toolkit.ChangeInfomation(input, "", pdfs.PathOf("out.pdf"), set);
                AhFileInfo info = ReadBack(pdfs.PathOf("out.pdf"), "u");
                Assert.Equal((print, edit), (info.DocPrint, info.DocEdit));
            }
    }

    [Fact]
    public void Web_optimize_linearizes_an_encrypted_output()
    {
        var set = Encrypted("u", "o", PDF_VERSION_TYPE.PDF_VERSION_16);
        // Linearization is combined with encryption, and the page count confirms that both pages
        // survive.
        set.PdfWebOptimize = true;
        toolkit.ChangeInfomation(pdfs.Make("in.pdf", 2), "", pdfs.PathOf("out.pdf"), set);
        AhFileInfo info = ReadBack(pdfs.PathOf("out.pdf"), "u");
        Assert.True(info.WebOptimize);
        Assert.Equal(2, info.MaxPageNumber);
    }

    [Fact]
    public void Header_string_is_written_before_the_pdf()
    {
        string input = pdfs.Make("in.pdf", 1);
        // The header string is written before the %PDF- marker, and GetFileInfo returns it
        // unchanged, trailing newline included.
        toolkit.ChangeInfomation(input, "", pdfs.PathOf("out.pdf"), new AhFileInfo { PDFHeaderString = "HEADER-1\n" });
        Assert.StartsWith("HEADER-1\n%PDF-", File.ReadAllText(pdfs.PathOf("out.pdf")));
        Assert.Equal("HEADER-1\n", ReadBack(pdfs.PathOf("out.pdf")).PDFHeaderString);

        var marked = new AhFileInfo();
        // This setter fills PDFHeaderString with a non-empty value. The previous output is the
        // input here, and the later assertion expects only the new header back.
        marked.setIModeRedistributionProhibitedString();
        toolkit.ChangeInfomation(pdfs.PathOf("out.pdf"), "", pdfs.PathOf("marked.pdf"), marked);
        Assert.NotEqual("", ReadBack(pdfs.PathOf("marked.pdf")).PDFHeaderString);
        Assert.Equal(marked.PDFHeaderString, ReadBack(pdfs.PathOf("marked.pdf")).PDFHeaderString);
    }

    [Fact]
    public void Encrypt_dictionary_entries_go_into_the_next_encrypted_output()
    {
        var strings = new AhStringObject();
        strings.push("first");
        strings.push("second");
        Assert.Equal(2, strings.size);
        // Registers an /Extra array of the pushed strings with the toolkit and returns true on
        // success.
        Assert.True(toolkit.addEncryptDictionaryData("Extra", strings));
        toolkit.ChangeInfomation(pdfs.Make("in.pdf", 1), "", pdfs.PathOf("out.pdf"), Encrypted("u", "o", PDF_VERSION_TYPE.PDF_VERSION_14));
        // SecurityHandler.Elements is the encrypt dictionary, read here with the owner password.
        PdfArray extra = Pdfs.Read(pdfs.PathOf("out.pdf"), "o").SecurityHandler.Elements.GetArray("/Extra");
        Assert.Equal(new[] { "first", "second" }, extra.Elements.Select(e => ((PdfString)e).Value));

        // A second encrypted output gets no /Extra, so the registered entries are used by one
        // write only.
        toolkit.ChangeInfomation(pdfs.PathOf("in.pdf"), "", pdfs.PathOf("next.pdf"), Encrypted("u", "o", PDF_VERSION_TYPE.PDF_VERSION_14));
        Assert.Null(Pdfs.Read(pdfs.PathOf("next.pdf"), "o").SecurityHandler.Elements.GetArray("/Extra"));
    }

    [Fact]
    public void Errors_of_change_information()
    {
        string input = pdfs.Make("in.pdf", 1);
        // Each call is paired with the code its AhToolException must carry: an output folder that
        // doesn't exist, an input that doesn't exist, and a four-page input beyond the three-page
        // limit.
        var cases = new (Action call, AH_ERROR_CODE code)[]
        {
            (() => toolkit.ChangeInfomation(input, "", Path.Combine(pdfs.Folder, "no-such-dir", "out.pdf"), new AhFileInfo()), AH_ERROR_CODE.CANNOT_WRITE_PDF),
            (() => toolkit.ChangeInfomation(pdfs.PathOf("missing.pdf"), "", pdfs.PathOf("out.pdf"), new AhFileInfo()), AH_ERROR_CODE.CANNOT_OPEN_PDF),
            (() => toolkit.ChangeInfomation(pdfs.Make("four.pdf", 4), "", pdfs.PathOf("out.pdf"), new AhFileInfo()), AH_ERROR_CODE.EVALUATION_COPY_DOES_NOT_ALLOW_YOU_TO_USE_PDF_OVER_3PAGES),
        };
        foreach (var (call, code) in cases)
            Assert.Equal(code, Assert.Throws<AhToolException>(call).ErrorCode);
    }

    /// <summary>
    /// These glibc entry points dump heap statistics to a file; loading libc.so.6 ties this test to
    /// Linux with glibc.
    /// </summary>
    [DllImport("libc.so.6")] static extern IntPtr fopen(string path, string mode);
    [DllImport("libc.so.6")] static extern int fclose(IntPtr file);
    [DllImport("libc.so.6")] static extern int malloc_info(int options, IntPtr file);

    /// <summary>Bytes of the C heap in use, over all of glibc's arenas (malloc_info).</summary>
    static long NativeBytesInUse()
    {
        // malloc_info writes its XML only to a FILE*, so the output goes through a temporary file
        // opened with fopen and is then parsed with LINQ to XML.
        string path = Path.GetTempFileName();
        IntPtr file = fopen(path, "w");
        malloc_info(0, file);
        fclose(file);
        XElement malloc = XElement.Load(path);
        File.Delete(path);
        // Sums the size attribute of every element with the given name whose type attribute
        // matches.
        long size(string element, string type) => malloc.Elements(element).Where(e => (string)e.Attribute("type") == type).Sum(e => (long)e.Attribute("size"));
        // Takes the memory the heap holds from the system and subtracts the free chunks in
        // fastbins and the other bins, which leaves the bytes held by live allocations.
        return size("system", "current") - size("total", "fast") - size("total", "rest");
    }

    [Fact]
    public void Settings_records_free_their_native_memory_when_disposed_or_collected()
    {
        string text = new string('x', 100);
        // Creates one object of each settings type from LanteTro, filling a 100-character string
        // wherever the type takes one. It then either disposes the objects or leaves them for the
        // finalizer.
        void make(bool dispose)
        {
            var file = new LanteTro.AhFileInfo();
            file.setStringData(LanteTro.STRING_TYPE.TITLE, text);
            var date = new LanteTro.AhDateInfo();
            var outline = new LanteTro.AhOutlineInfo();
            outline.setTitle(text);
            var strings = new LanteTro.AhStringObject();
            strings.push(text);
            var annot = new LanteTro.AhAnnotInfo();
            annot.setCommContents(text);
            if (dispose)
            {
                file.Dispose(); date.Dispose(); outline.Dispose(); strings.Dispose(); annot.Dispose();
            }
        }
        foreach (bool dispose in new[] { true, false })
        {
            // A warm-up call comes first, so one-time allocations happen before the baseline is
            // taken.
            make(dispose);
            // Collecting and then waiting for finalizers lets undisposed objects release their
            // native memory before each measurement.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            long before = NativeBytesInUse();
            for (int i = 0; i < 100000; i++)
                make(dispose);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            long grew = NativeBytesInUse() - before;
            // A limit of 4,000,000 bytes over 100,000 rounds allows under 40 bytes per round on
            // average, fewer than one 100-character string.
            Assert.True(grew < 4_000_000, $"dispose: {dispose}, grew {grew} bytes");
        }
    }
}
