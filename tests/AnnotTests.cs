/*
 * Tests the toolkit's annotation calls against PDFs built on disk. A helper writes a two-page file
 * whose first page holds one annotation of each kind, made directly from PDFsharp objects, and the
 * first test reads it back field by field through EnumAnnot and NextAnnot. The other tests create,
 * modify and delete annotations through the toolkit, write the result with OutputOutline, open
 * that output again with InputOutline and check what came back. Every annotation call needs an
 * open session from InputOutline first, and without one the toolkit throws, as the last test
 * checks.
 */
using ElnoRo;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

public class AnnotTests : ToolkitTest
{
    /// <summary>
    /// Wraps each double in a PdfReal so the array holds direct numbers, as /Rect, /C and dash
    /// arrays need.
    /// </summary>
    static PdfArray Numbers(PdfDocument doc, params double[] values)
        => new PdfArray(doc, values.Select(v => (PdfItem)new PdfReal(v)).ToArray());

    /// <summary>
    /// Creates the annotation as an indirect object so the page can point to it by reference. Every
    /// annotation starts with the fixed /Rect 10 20 30 40, and a /Rect passed in entries replaces
    /// it because entries are written afterwards.
    /// </summary>
    static PdfDictionary Annot(PdfDocument doc, PdfPage page, string subtype, params (string key, PdfItem value)[] entries)
    {
        var annot = new PdfDictionary(doc);
        doc.Internals.AddObject(annot);
        annot.Elements.SetName("/Type", "/Annot");
        annot.Elements.SetName("/Subtype", subtype);
        annot.Elements["/Rect"] = Numbers(doc, 10, 20, 30, 40);
        foreach (var (key, value) in entries)
            annot.Elements[key] = value;
        // The page's /Annots array is created on first use and then appended to, so annotations
        // keep the order in which they are made, which is the order the enumeration tests expect.
        if (page.Elements.GetArray("/Annots") == null)
            page.Elements["/Annots"] = new PdfArray(doc);
        page.Elements.GetArray("/Annots").Elements.Add(annot.Reference);
        return annot;
    }

    /// <summary>One annotation of each type on page 1, written with PDFsharp.</summary>
    string Made() => pdfs.Make("annots.pdf", 2, doc =>
    {
        // All annotations go on page 1 of the two pages. Page 2 is only the target of the link, so
        // enumerating page 2 finds nothing.
        PdfPage page = doc.Pages[0];
        // A dashed border of width 2 with a dash pattern of 3 on and 1 off. The first test expects
        // it read as BORDER_STYLE_DASHED with width 2 and two pattern entries.
        var border = new PdfDictionary(doc);
        border.Elements.SetName("/S", "/D");
        border.Elements.SetReal("/W", 2);
        border.Elements["/D"] = Numbers(doc, 3, 1);
        PdfDictionary text = Annot(doc, page, "/Text", ("/Contents", new PdfString("note")), ("/C", Numbers(doc, 0, 0, 1)),
            ("/M", new PdfString("D:20200102030405+09'00'")), ("/F", new PdfInteger(4)), ("/BS", border),
            ("/T", new PdfString("author")), ("/Subj", new PdfString("subject")), ("/CA", new PdfReal(0.5)), ("/Name", new PdfName("/Key")));
        // The popup is a separate annotation, tied to the text note by /Parent on the popup and
        // /Popup on the note. The first test expects it not to be enumerated on its own but to
        // supply the text note's PopUpRect, so the stamp comes right after the text note.
        PdfDictionary popup = Annot(doc, page, "/Popup", ("/Parent", text.Reference), ("/Open", new PdfBoolean(true)));
        // Overrides the default rectangle so the popup's 50 60 150 160 can be told apart from the
        // note's 10 20 30 40.
        popup.Elements["/Rect"] = Numbers(doc, 50, 60, 150, 160);
        text.Elements["/Popup"] = popup.Reference;
        Annot(doc, page, "/Stamp", ("/Name", new PdfName("/Approved")));
        // The embedded file is an indirect stream of three bytes, reached through the file
        // specification's /EF /F entry; the first test writes it out and expects the same bytes
        // back.
        var file = new PdfDictionary(doc);
        file.CreateStream(new byte[] { 1, 2, 3 });
        doc.Internals.AddObject(file);
        var embedded = new PdfDictionary(doc);
        embedded.Elements["/F"] = file.Reference;
        var spec = new PdfDictionary(doc);
        spec.Elements["/F"] = new PdfString("data.bin");
        spec.Elements["/EF"] = embedded;
        Annot(doc, page, "/FileAttachment", ("/FS", spec), ("/Name", new PdfName("/Paperclip")));
        var action = new PdfDictionary(doc);
        action.Elements.SetName("/S", "/GoTo");
        // A GoTo destination on page 2 with the XYZ view: left 5, a null top and zoom 2. The test
        // expects page number 2 counted from 1, ViewParam1 5, ViewParamNullState2 true for the
        // null, and ViewParam3 2.
        action.Elements["/D"] = new PdfArray(doc, doc.Pages[1].Reference, new PdfName("/XYZ"), new PdfReal(5), PdfNull.Value, new PdfReal(2));
        // /H /O is the outline highlight mode, expected back as LINK_HIGHLIGHT_MODE_OUTLINE.
        Annot(doc, page, "/Link", ("/A", action), ("/H", new PdfName("/O")));
    });

    [Fact]
    public void EnumAnnot_reads_each_type_field_by_field()
    {
        // The path returned by Made is opened with an empty password.
        toolkit.InputOutline(Made(), "");
        var info = new AhAnnotInfo();
        Assert.True(toolkit.EnumAnnot(1, info));
        Assert.Equal(ANNOT_TYPE.ANNOT_TEXTA, info.AnnotType);
        Assert.Equal((10f, 20f, 30f, 40f), (info.CommRectX1, info.CommRectY1, info.CommRectX2, info.CommRectY2));
        Assert.Equal((0f, 0f, 1f), (info.ColorR, info.ColorG, info.ColorB));
        // /F 4 comes back as AnnotFlag 4, and the date string is returned verbatim, including its
        // +09'00' offset.
        Assert.Equal(("note", "D:20200102030405+09'00'", 4), (info.Contents, info.CommDate.DateString, info.AnnotFlag));
        Assert.Equal((BORDER_STYLE_TYPE.BORDER_STYLE_DASHED, 2f, 2), (info.BorderStyle, info.BorderWidth, info.BorderPatternCnt));
        Assert.Equal(new[] { 3f, 1f }, info.BorderPattern.Take(2));
        // Icon names come back without the leading slash of the PDF name.
        Assert.Equal(("author", "subject", 0.5f, "Key"), (info.MarkUpText, info.MarkUpSubj, info.MarkUpCA, info.TextIconName));
        Assert.Equal((50f, 60f, 150f, 160f), (info.PopUpRectX1, info.PopUpRectY1, info.PopUpRectX2, info.PopUpRectY2));

        Assert.True(toolkit.NextAnnot(info));
        Assert.Equal((ANNOT_TYPE.ANNOT_RSTAMP, "Approved"), (info.AnnotType, info.StampIconName));
        Assert.True(toolkit.NextAnnot(info));
        Assert.Equal((ANNOT_TYPE.ANNOT_FATTACH, "Paperclip", "data.bin"), (info.AnnotType, info.AttachedFileIconName, info.AttachedFileName));
        Assert.Equal(0, info.writeAttachedFile(pdfs.PathOf("out.bin")));
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(pdfs.PathOf("out.bin")));
        Assert.True(toolkit.NextAnnot(info));
        Assert.Equal((ANNOT_TYPE.ANNOT_LINK, LINK_ANNOT_TYPE.LINK_ANNOT_INFILE, 2, OUTLINE_VIEW_TYPE.OUTLINE_VIEW_XYZ),
            (info.AnnotType, info.LinkType, info.LinkPageNumber, info.ViewStyle));
        Assert.Equal((5f, true, 2f, LINK_HIGHLIGHT_MODE_TYPE.LINK_HIGHLIGHT_MODE_OUTLINE),
            (info.ViewParam1, info.ViewParamNullState2, info.ViewParam3, info.HighlightMode));
        // Four annotations in all: text, stamp, file attachment and link, with the popup not
        // counted.
        Assert.False(toolkit.NextAnnot(info));
        // EnumAnnot returns false rather than throwing for a page that exists but has no
        // annotations.
        Assert.False(toolkit.EnumAnnot(2, info));
    }

    /// <summary>
    /// A fixed date with zero offset; the test expects both the comment date and the markup date
    /// written as D:20240506070809+00'00'.
    /// </summary>
    static AhDateInfo Date() => new AhDateInfo { Year = 2024, Month = 5, Day = 6, Hour = 7, Min = 8, Sec = 9, Offset = 0 };

    [Fact]
    public void Created_modified_and_deleted_annotations_are_in_the_written_document()
    {
        toolkit.InputOutline(pdfs.Make("in.pdf", 2), "");
        File.WriteAllBytes(pdfs.PathOf("data.bin"), new byte[] { 9, 8, 7, 6 });
        var text = new AhAnnotInfo { AnnotType = ANNOT_TYPE.ANNOT_TEXTA, CommRectX1 = 1, CommRectY1 = 2, CommRectX2 = 3, CommRectY2 = 4,
            Contents = "hello", CommDate = Date(), MarkUpText = "me", MarkUpDate = Date(), MarkUpCA = 1,
            TextIconName = TEXT_ANNOT_NAME_TYPE.TEXT_ANNOT_NAME_NOTE, BorderStyle = BORDER_STYLE_TYPE.BORDER_STYLE_SOLID, BorderWidth = 3,
            AnnotFlag = (int)(ANNOT_FLAG_TYPE.ANNOT_FLAG_PRINT | ANNOT_FLAG_TYPE.ANNOT_FLAG_READONLY) };
        var stamp = new AhAnnotInfo { AnnotType = ANNOT_TYPE.ANNOT_RSTAMP, StampIconName = STAMP_ANNOT_NAME_TYPE.STAMP_ANNOT_NAME_DRAFT };
        var attach = new AhAnnotInfo { AnnotType = ANNOT_TYPE.ANNOT_FATTACH, AttachedFileName = "data.bin" };
        // readAttachedFile returns 0 when it loads the file from the path; these four bytes are
        // what the reopened document must give back.
        Assert.Equal(0, attach.readAttachedFile(pdfs.PathOf("data.bin")));
        var link = new AhAnnotInfo { AnnotType = ANNOT_TYPE.ANNOT_LINK, LinkType = LINK_ANNOT_TYPE.LINK_ANNOT_OTHER, WebPageURI = "https://example.org" };
        // All four are added to page 1 in this order, so once the stamp is deleted the reopened
        // page should list the text note, the attachment and the link.
        foreach (var annot in new[] { text, stamp, attach, link })
            Assert.True(toolkit.CreateAnnot(1, annot));
        // ModifyAnnot is given the same info object that was used for creating, with only Contents
        // changed.
        text.Contents = "changed";
        Assert.True(toolkit.ModifyAnnot(1, text));
        Assert.True(toolkit.DeleteAnnot(1, stamp));
        // A second delete of the same annotation returns false because it is already gone.
        Assert.False(toolkit.DeleteAnnot(1, stamp));
        toolkit.OutputOutline(pdfs.PathOf("out.pdf"), new AhFileInfo());
        Pdfs.AssertSound(pdfs.PathOf("out.pdf"));
        // The session is closed before the written file is opened as a new one.
        toolkit.CloseOutline();

        toolkit.InputOutline(pdfs.PathOf("out.pdf"), "");
        var info = new AhAnnotInfo();
        Assert.True(toolkit.EnumAnnot(1, info));
        // PRINT and READONLY are the PDF annotation flag bits 4 and 64, so 68 is read back. The
        // note icon comes back as the name "Note".
        Assert.Equal((ANNOT_TYPE.ANNOT_TEXTA, "changed", "me", "Note", 68), (info.AnnotType, info.Contents, info.MarkUpText, info.TextIconName, info.AnnotFlag));
        Assert.Equal(("D:20240506070809+00'00'", "D:20240506070809+00'00'"), (info.CommDate.DateString, info.MarkUpDate.DateString));
        Assert.Equal((3f, 4f, BORDER_STYLE_TYPE.BORDER_STYLE_SOLID, 3f), (info.CommRectX2, info.CommRectY2, info.BorderStyle, info.BorderWidth));
        Assert.True(toolkit.NextAnnot(info));
        Assert.Equal((ANNOT_TYPE.ANNOT_FATTACH, "data.bin"), (info.AnnotType, info.AttachedFileName));
        var written = new MemoryStream();
        // Here writeAttachedFile is given a stream rather than a path.
        Assert.Equal(0, info.writeAttachedFile(written));
        Assert.Equal(new byte[] { 9, 8, 7, 6 }, written.ToArray());
        Assert.True(toolkit.NextAnnot(info));
        Assert.Equal((LINK_ANNOT_TYPE.LINK_ANNOT_OTHER, "https://example.org"), (info.LinkType, info.WebPageURI));
        // Only three annotations remain, which confirms that the stamp deletion was written.
        Assert.False(toolkit.NextAnnot(info));
    }

    [Fact]
    public void Each_link_type_keeps_its_target()
    {
        toolkit.InputOutline(pdfs.Make("in.pdf", 2), "");
        // An in-file link to page 2 using FitH at top 120, with the push highlight mode.
        var inFile = new AhAnnotInfo { AnnotType = ANNOT_TYPE.ANNOT_LINK, LinkType = LINK_ANNOT_TYPE.LINK_ANNOT_INFILE, LinkPageNumber = 2,
            ViewStyle = OUTLINE_VIEW_TYPE.OUTLINE_VIEW_FITH, ViewParam1 = 120, HighlightMode = LINK_HIGHLIGHT_MODE_TYPE.LINK_HIGHLIGHT_MODE_PUSH };
        // A link to page 3 of another file, opened in a new window. The test expects it to be
        // accepted even though the input has only two pages.
        var local = new AhAnnotInfo { AnnotType = ANNOT_TYPE.ANNOT_LINK, LinkType = LINK_ANNOT_TYPE.LINK_ANNOT_LOCAL, LinkPageNumber = 3,
            ViewStyle = OUTLINE_VIEW_TYPE.OUTLINE_VIEW_FIT, LinkedNewWindowType = LINKED_NEW_WINDOW_TYPE.LINKED_NEW_WINDOW_TRUE };
        local.LinkedFileName = "other.pdf";
        var launch = new AhAnnotInfo { AnnotType = ANNOT_TYPE.ANNOT_LINK, LinkType = LINK_ANNOT_TYPE.LINK_ANNOT_LAUNCH, FileNameToLaunch = "run.exe" };
        launch.WinAppLaunchPath = "C:\\run.exe";
        launch.WinAppLaunchDir = "C:\\";
        launch.WinAppLaunchType = WINAPP_LAUNCH_INFO_TYPE.WINAPP_LAUNCH_INFO_PRINT;
        launch.WinAppLaunchParam = "/p";
        // The Windows launch fields are read back from the info object before anything is written,
        // and again after the round trip.
        Assert.Equal(("C:\\run.exe", "C:\\", "/p"), (launch.WinAppLaunchPath, launch.WinAppLaunchDir, launch.WinAppLaunchParam));
        foreach (var annot in new[] { inFile, local, launch })
            Assert.True(toolkit.CreateAnnot(2, annot));
        toolkit.OutputOutline(pdfs.PathOf("out.pdf"), new AhFileInfo());
        toolkit.InputOutline(pdfs.PathOf("out.pdf"), "");

        var info = new AhAnnotInfo();
        Assert.True(toolkit.EnumAnnot(2, info));
        Assert.Equal((LINK_ANNOT_TYPE.LINK_ANNOT_INFILE, 2, OUTLINE_VIEW_TYPE.OUTLINE_VIEW_FITH, 120f, LINK_HIGHLIGHT_MODE_TYPE.LINK_HIGHLIGHT_MODE_PUSH),
            (info.LinkType, info.LinkPageNumber, info.ViewStyle, info.ViewParam1, info.HighlightMode));
        Assert.True(toolkit.NextAnnot(info));
        Assert.Equal((LINK_ANNOT_TYPE.LINK_ANNOT_LOCAL, "other.pdf", 3, LINKED_NEW_WINDOW_TYPE.LINKED_NEW_WINDOW_TRUE),
            (info.LinkType, info.LinkedFileName, info.LinkPageNumber, info.LinkedNewWindowType));
        Assert.True(toolkit.NextAnnot(info));
        Assert.Equal((LINK_ANNOT_TYPE.LINK_ANNOT_LAUNCH, "run.exe", WINAPP_LAUNCH_INFO_TYPE.WINAPP_LAUNCH_INFO_PRINT),
            (info.LinkType, info.FileNameToLaunch, info.WinAppLaunchType));
        Assert.Equal(("C:\\run.exe", "C:\\", "/p"), (info.WinAppLaunchPath, info.WinAppLaunchDir, info.WinAppLaunchParam));
    }

    [Fact]
    public void File_names_are_kept_under_their_file_system_code()
    {
        toolkit.InputOutline(pdfs.Make("in.pdf", 1), "");
        var attach = new AhAnnotInfo { AnnotType = ANNOT_TYPE.ANNOT_FATTACH };
        // Each pass selects a file-system code and sets a name under that code. The test expects
        // AttachedFileName to keep one name per code, not only the last one set.
        foreach (FILE_SYSTEM_CODE_TYPE code in Enum.GetValues<FILE_SYSTEM_CODE_TYPE>())
        {
            attach.AttachFileSytemCode = code;
            attach.AttachedFileName = "name-" + code;
        }
        using (var data = new MemoryStream(new byte[] { 5 }))
            Assert.Equal(0, attach.readAttachedFile(data));
        Assert.True(toolkit.CreateAnnot(1, attach));
        toolkit.OutputOutline(pdfs.PathOf("out.pdf"), new AhFileInfo());

        // Reads the written file directly with PDFsharp. The first entry of page 1's /Annots is a
        // reference to the annotation, whose /FS file specification should hold the Mac and Unix
        // names under their own keys.
        PdfDictionary spec = ((PdfDictionary)((PdfReference)Pdfs.Read(pdfs.PathOf("out.pdf")).Pages[0].Elements.GetArray("/Annots").Elements[0]).Value).Elements.GetDictionary("/FS");
        Assert.Equal("name-FILE_SYSTEM_CODE_MAC", spec.Elements.GetString("/Mac"));
        Assert.Equal("name-FILE_SYSTEM_CODE_UNIX", spec.Elements.GetString("/Unix"));
        toolkit.InputOutline(pdfs.PathOf("out.pdf"), "");
        // Selecting the DOS code before enumerating makes AttachedFileName report the name set
        // under that code.
        var info = new AhAnnotInfo { AttachFileSytemCode = FILE_SYSTEM_CODE_TYPE.FILE_SYSTEM_CODE_DOS };
        Assert.True(toolkit.EnumAnnot(1, info));
        Assert.Equal("name-FILE_SYSTEM_CODE_DOS", info.AttachedFileName);
    }

    [Fact]
    public void DeleteAllAnnots_empties_the_page_and_calls_need_a_session()
    {
        // Before any InputOutline call, both reading and creating throw AhToolException with
        // INPUT_OUTLINE_HAS_NOT_BEEN_CALLED.
        var code = Assert.Throws<AhToolException>(() => toolkit.EnumAnnot(1, new AhAnnotInfo())).ErrorCode;
        Assert.Equal(AH_ERROR_CODE.AH_TOOLKIT_INPUT_OUTLINE_HAS_NOT_BEEN_CALLED, code);
        Assert.Equal(AH_ERROR_CODE.AH_TOOLKIT_INPUT_OUTLINE_HAS_NOT_BEEN_CALLED,
            Assert.Throws<AhToolException>(() => toolkit.CreateAnnot(1, new AhAnnotInfo())).ErrorCode);

        toolkit.InputOutline(Made(), "");
        // The document from Made has two pages, so page 3 throws INVALID_PAGE_NUMBER rather than
        // returning false.
        Assert.Equal(AH_ERROR_CODE.INVALID_PAGE_NUMBER, Assert.Throws<AhToolException>(() => toolkit.DeleteAllAnnots(3)).ErrorCode);
        Assert.True(toolkit.DeleteAllAnnots(1));
        // The page is empty straight away within the session and, after writing and reopening, in
        // the file too.
        Assert.False(toolkit.EnumAnnot(1, new AhAnnotInfo()));
        toolkit.OutputOutline(pdfs.PathOf("out.pdf"), new AhFileInfo());
        toolkit.InputOutline(pdfs.PathOf("out.pdf"), "");
        Assert.False(toolkit.EnumAnnot(1, new AhAnnotInfo()));
    }
}
