/*
 * Tests the outline session. InputOutline opens a PDF by path or stream with a password, after
 * which page sizes, rotation and the bookmark tree can be read and edited. OutputOutline writes
 * the result and CloseOutline ends the session. Bookmarks are addressed by integer indexes:
 * EnumOutline(parent, info) loads the first child of parent, with 0 standing for the top level,
 * and NextOutline moves info to the next sibling, returning false at the end. Nested builds three
 * pages with a bold red open chapter, an italic closed section under it and a top-level appendix,
 * each with a different destination type.
 */
using ElnoRo;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

public class OutlineTests : ToolkitTest
{
    string Nested() => pdfs.Make("nested.pdf", 3, doc =>
    {
        PdfOutline chapter = doc.Outlines.Add("Chapter", doc.Pages[1], true, PdfOutlineStyle.Bold, XColor.FromArgb(255, 0, 0));
        chapter.PageDestinationType = PdfPageDestinationType.Xyz;
        chapter.Left = 10;
        chapter.Top = 250;
        // A null zoom is reported later as ViewParamNullState3 being true.
        chapter.Zoom = null;
        chapter.Elements.SetInteger("/Count", 1);   // open; PDFsharp does not write it
        PdfOutline section = chapter.Outlines.Add("Section", doc.Pages[2], false, PdfOutlineStyle.Italic);
        section.PageDestinationType = PdfPageDestinationType.FitH;
        section.Top = 100;
        doc.Outlines.Add("Appendix", doc.Pages[0]).PageDestinationType = PdfPageDestinationType.Fit;
    });

    /// <summary>Titles of the children of parent, walked with EnumOutline and NextOutline.</summary>
    List<(string title, int index)> Children(int parent)
    {
        var found = new List<(string, int)>();
        var info = new AhOutlineInfo();
        // The same info object is reused for each child, so its title and index are copied out
        // before the next call.
        for (bool more = toolkit.EnumOutline(parent, info); more; more = toolkit.NextOutline(info))
            found.Add((info.Title, info.CurrentIndex));
        return found;
    }

    [Fact]
    public void Page_count_sizes_and_rotation()
    {
        // Page 2 is 400 by 500 and rotated 90 degrees; pages are numbered from 1 and sizes come
        // back as floats.
        string path = pdfs.Make("pages.pdf", new[] { (200.0, 300.0), (400.0, 500.0), (612.0, 792.0) }, doc => doc.Pages[1].Rotate = 90);
        toolkit.InputOutline(path, "");
        Assert.Equal(3, toolkit.PageNumber);
        Assert.Equal((400f, 500f, 90), (toolkit.GetPaperSizeWidth(2), toolkit.GetPaperSizeHight(2), toolkit.GetPaperRotate(2)));
        Assert.Equal((612f, 792f, 0), (toolkit.GetPaperSizeWidth(3), toolkit.GetPaperSizeHight(3), toolkit.GetPaperRotate(3)));
    }

    [Fact]
    public void EnumOutline_reads_a_nested_outline_field_by_field()
    {
        toolkit.InputOutline(Nested(), "");
        var info = new AhOutlineInfo();
        Assert.True(toolkit.EnumOutline(0, info));
        Assert.Equal(("Chapter", 2, OUTLINE_VIEW_TYPE.OUTLINE_VIEW_XYZ), (info.Title, info.CurrentPage, info.ViewStyle));
        // Left and top are set and zoom is null, and the three null states report exactly that.
        Assert.Equal((10f, 250f, false, false, true), (info.ViewParam1, info.ViewParam2, info.ViewParamNullState1, info.ViewParamNullState2, info.ViewParamNullState3));
        // Colors are fractions of 1, so XColor's red of 255 becomes 1f.
        Assert.Equal((1f, 0f, 0f), (info.ColorR, info.ColorG, info.ColorB));
        // Expand is true because of /Count 1, and a ParentIndex of 0 marks a top-level item.
        Assert.Equal(((int)OUTLINE_INFO_FONT_TYPE.OUTLINE_INFO_FONT_BOLD, true, 0, true), (info.FontType, info.Expand, info.ParentIndex, info.HasChildren));
        int chapter = info.CurrentIndex;

        Assert.True(toolkit.NextOutline(info));
        // Appendix follows Chapter, and the section is skipped because NextOutline moves only
        // among siblings.
        Assert.Equal(("Appendix", 1, OUTLINE_VIEW_TYPE.OUTLINE_VIEW_FIT, false), (info.Title, info.CurrentPage, info.ViewStyle, info.HasChildren));
        Assert.False(toolkit.NextOutline(info));

        Assert.True(toolkit.EnumOutline(chapter, info));
        Assert.Equal(("Section", 3, OUTLINE_VIEW_TYPE.OUTLINE_VIEW_FITH, 100f), (info.Title, info.CurrentPage, info.ViewStyle, info.ViewParam1));
        Assert.Equal(((int)OUTLINE_INFO_FONT_TYPE.OUTLINE_INFO_FONT_ITALIC, false, chapter), (info.FontType, info.Expand, info.ParentIndex));
        Assert.False(toolkit.NextOutline(info));
    }

    [Fact]
    public void Edits_are_in_the_written_document()
    {
        toolkit.InputOutline(Nested(), "");
        var items = Children(0);
        int chapter = items[0].index, appendix = items[1].index;
        int section = Children(chapter)[0].index;

        // ParentIndex makes the new item the last child of chapter, and AddOutline stores the new
        // item's index in added.
        var added = new AhOutlineInfo { Title = "Added", CurrentPage = 1, ParentIndex = chapter, ViewStyle = OUTLINE_VIEW_TYPE.OUTLINE_VIEW_FIT };
        Assert.True(toolkit.AddOutline(added));
        Assert.NotEqual(0, added.CurrentIndex);
        // InsertOutline places the new item before chapter and AppendOutline places it after, both
        // at chapter's level.
        Assert.True(toolkit.InsertOutline(chapter, new AhOutlineInfo { Title = "Before", CurrentPage = 1 }));
        Assert.True(toolkit.AppendOutline(chapter, new AhOutlineInfo { Title = "After", CurrentPage = 3 }));
        var modified = new AhOutlineInfo();
        // modified now holds chapter's first child, the section, and ModifyOutline keeps that
        // item's index.
        toolkit.EnumOutline(chapter, modified);
        modified.Title = "Section 1";
        Assert.True(toolkit.ModifyOutline(modified));
        Assert.Equal(section, modified.CurrentIndex);
        Assert.True(toolkit.DeleteOutline(appendix));

        var stream = new MemoryStream();
        // Writing does not end the session, so the tree can still be read until CloseOutline.
        toolkit.OutputOutline(stream, new AhFileInfo());
        Assert.Equal(new[] { "Before", "Chapter", "After" }, Children(0).Select(c => c.title));
        toolkit.CloseOutline();

        stream.Position = 0;
        // Reading the written stream back shows that the edits persisted: Appendix is deleted,
        // Section is renamed and Added follows it.
        toolkit.InputOutline(stream, "");
        var top = Children(0);
        Assert.Equal(new[] { "Before", "Chapter", "After" }, top.Select(c => c.title));
        Assert.Equal(new[] { "Section 1", "Added" }, Children(top[1].index).Select(c => c.title));
    }

    [Fact]
    public void Each_view_style_keeps_its_parameters_and_null_states()
    {
        toolkit.InputOutline(pdfs.Make("in.pdf", 1), "");
        // Lists, for each destination type, which of the four parameters it keeps and which are
        // null; a null parameter reads back as 0.
        var styles = new (OUTLINE_VIEW_TYPE style, float[] values, bool[] nulls)[]
        {
            (OUTLINE_VIEW_TYPE.OUTLINE_VIEW_XYZ, new[] { 1f, 2f, 0f, 0f }, new[] { false, false, true, true }),
            (OUTLINE_VIEW_TYPE.OUTLINE_VIEW_FIT, new[] { 0f, 0f, 0f, 0f }, new[] { true, true, true, true }),
            (OUTLINE_VIEW_TYPE.OUTLINE_VIEW_FITH, new[] { 5f, 0f, 0f, 0f }, new[] { false, true, true, true }),
            (OUTLINE_VIEW_TYPE.OUTLINE_VIEW_FITBV, new[] { 6f, 0f, 0f, 0f }, new[] { false, true, true, true }),
            (OUTLINE_VIEW_TYPE.OUTLINE_VIEW_FITR, new[] { 1f, 2f, 3f, 4f }, new[] { false, false, false, false }),
        };
        foreach (var (style, values, nulls) in styles)
        {
            var item = new AhOutlineInfo { Title = style.ToString(), CurrentPage = 1, ViewStyle = style,
                ViewParam1 = values[0], ViewParam2 = values[1], ViewParam3 = values[2], ViewParam4 = values[3],
                ViewParamNullState1 = nulls[0], ViewParamNullState2 = nulls[1], ViewParamNullState3 = nulls[2], ViewParamNullState4 = nulls[3] };
            Assert.True(toolkit.AddOutline(item));
        }
        toolkit.OutputOutline(pdfs.PathOf("out.pdf"), new AhFileInfo());
        Pdfs.AssertSound(pdfs.PathOf("out.pdf"));
        toolkit.InputOutline(pdfs.PathOf("out.pdf"), "");
        var info = new AhOutlineInfo();
        // Items read back in the order they were added, one style per top-level item.
        bool more = toolkit.EnumOutline(0, info);
        foreach (var (style, values, nulls) in styles)
        {
            Assert.True(more);
            Assert.Equal(style, info.ViewStyle);
            Assert.Equal(values, new[] { info.ViewParam1, info.ViewParam2, info.ViewParam3, info.ViewParam4 });
            Assert.Equal(nulls, new[] { info.ViewParamNullState1, info.ViewParamNullState2, info.ViewParamNullState3, info.ViewParamNullState4 });
            more = toolkit.NextOutline(info);
        }
    }

    [Fact]
    public void Calls_outside_a_session_bad_pages_and_unknown_indexes()
    {
        AH_ERROR_CODE Code(Action call) => Assert.Throws<AhToolException>(call).ErrorCode;
        // Before InputOutline, both page and outline calls throw.
        Assert.Equal(AH_ERROR_CODE.AH_TOOLKIT_INPUT_OUTLINE_HAS_NOT_BEEN_CALLED, Code(() => _ = toolkit.PageNumber));
        Assert.Equal(AH_ERROR_CODE.AH_TOOLKIT_INPUT_OUTLINE_HAS_NOT_BEEN_CALLED, Code(() => toolkit.EnumOutline(0, new AhOutlineInfo())));

        toolkit.InputOutline(Nested(), "");
        // Page 0 and page 4 are outside this three-page document.
        Assert.Equal(AH_ERROR_CODE.INVALID_PAGE_NUMBER, Code(() => toolkit.GetPaperSizeWidth(0)));
        Assert.Equal(AH_ERROR_CODE.INVALID_PAGE_NUMBER, Code(() => toolkit.GetPaperRotate(4)));
        // An unknown index gives a false result rather than an exception.
        Assert.False(toolkit.DeleteOutline(99));
        Assert.False(toolkit.EnumOutline(99, new AhOutlineInfo()));
        Assert.False(toolkit.InsertOutline(99, new AhOutlineInfo { Title = "x", CurrentPage = 1 }));
        Assert.False(toolkit.AddOutline(new AhOutlineInfo { Title = "x", ParentIndex = 99 }));

        toolkit.CloseOutline();
        // After CloseOutline the calls throw again, as they did before InputOutline.
        Assert.Equal(AH_ERROR_CODE.AH_TOOLKIT_INPUT_OUTLINE_HAS_NOT_BEEN_CALLED, Code(() => toolkit.GetPaperSizeHight(1)));
        Assert.Equal(AH_ERROR_CODE.AH_TOOLKIT_INPUT_OUTLINE_HAS_NOT_BEEN_CALLED, Code(() => toolkit.OutputOutline(pdfs.PathOf("x.pdf"), new AhFileInfo())));
    }

    [Fact]
    public void The_user_password_opens_bookmarks_and_link_targets_for_reading_and_editing()
    {
        string path = pdfs.Make("protected.pdf", 3, doc =>
        {
            doc.Outlines.Add("Chapter", doc.Pages[1]);
            doc.Pages[0].AddDocumentLink(new PdfRectangle(new XRect(10, 10, 50, 20)), 3);
            doc.SecuritySettings.UserPassword = "u1";
            doc.SecuritySettings.OwnerPassword = "o1";
        });
        // The user password alone is enough to read outlines and link annotations and to rewrite
        // the file with ChangeInfomation.
        toolkit.InputOutline(path, "u1");
        var outline = new AhOutlineInfo();
        Assert.True(toolkit.EnumOutline(0, outline));
        Assert.Equal(("Chapter", 2), (outline.Title, outline.CurrentPage));
        var link = new AhAnnotInfo();
        // The link placed on the first page is found with EnumAnnot(1, ...), and its target page 3
        // reads back.
        Assert.True(toolkit.EnumAnnot(1, link));
        Assert.Equal((ANNOT_TYPE.ANNOT_LINK, 3), (link.AnnotType, link.LinkPageNumber));

        toolkit.ChangeInfomation(path, "u1", pdfs.PathOf("out.pdf"), new AhFileInfo { PdfDocInfo = true, Title = "T" });
        // Read without a password, because the default settings leave the rewritten file
        // unencrypted, while the outline is kept.
        PdfDocument written = Pdfs.Read(pdfs.PathOf("out.pdf"));
        Assert.Equal(("T", "Chapter"), (written.Info.Title, written.Outlines[0].Title));
    }
}
