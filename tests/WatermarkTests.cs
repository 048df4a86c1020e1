/*
 * Checks the toolkit's PDF watermarking from the outside. Each test builds a three-page input with
 * a blue square per page and a small mark PDF, then runs the toolkit. It reads the output back
 * with PdfSharp to see which pages draw the mark's form XObject, and checks where it sits, whether
 * it is behind or in front, how transparent it is and when it shows. Inspect finds that form,
 * Count counts its Do operators and Matrix reads the cm placement before it. Every run overwrites
 * the shared out.pdf, so each check reads it straight after the call that wrote it.
 */
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using ElnoRo;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

public class WatermarkTests : ToolkitTest
{
    /// <summary>
    /// Every page is 600 x 800 and holds one 50 x 50 filled rectangle, whose " re" operator later
    /// marks where the page's own content sits in the stream.
    /// </summary>
    string Input(int pages = 3) => pdfs.Make("in.pdf", Enumerable.Repeat((600.0, 800.0), pages).ToArray(), doc =>
    {
        foreach (PdfPage page in doc.Pages)
            using (var gfx = XGraphics.FromPdfPage(page))
                gfx.DrawRectangle(XBrushes.Blue, 100, 100, 50, 50);
    });

    /// <summary>
    /// The mark is one 100 x 50 page holding an ellipse; a non-null password becomes its user
    /// password, so opening it then needs that password.
    /// </summary>
    string Mark(string password = null) => pdfs.Make("mark.pdf", new[] { (100.0, 50.0) }, doc =>
    {
        using (var gfx = XGraphics.FromPdfPage(doc.Pages[0]))
            gfx.DrawEllipse(XBrushes.Red, 0, 0, 100, 50);
        if (password != null)
            doc.SecuritySettings.UserPassword = password;
    });

    /// <summary>A page's content and the watermark form of its resources: the XObject with an /OC entry.</summary>
    static (string content, string name, PdfDictionary form) Inspect(PdfPage page)
    {
        var content = new StringBuilder();
        // Latin1 turns every byte into one char, so operators survive as text; the newline keeps
        // the end of one stream from running into the start of the next.
        foreach (PdfContent part in page.Contents)
            content.Append(Encoding.Latin1.GetString(part.Stream.UnfilteredValue)).Append('\n');
        var forms = page.Resources.Elements.GetDictionary("/XObject");
        // Only indirect XObjects are looked at, and the first one carrying /OC is taken as the
        // watermark; forms without /OC are passed over.
        var mark = forms?.Elements.Keys.Select(k => (k, d: (forms.Elements[k] as PdfReference)?.Value as PdfDictionary))
            .FirstOrDefault(x => x.d != null && x.d.Elements.ContainsKey("/OC"));
        // When the page has no such XObject, name and form come back null.
        return (content.ToString(), mark?.k, mark?.d);
    }

    static int Count(PdfPage page)
    {
        var (content, name, _) = Inspect(page);
        // A page with no watermark form counts 0; the \b stops a longer operator that starts with
        // Do from counting as a draw.
        return name == null ? 0 : Regex.Matches(content, Regex.Escape(name) + @" Do\b").Count;
    }

    /// <summary>
    /// Runs the toolkit on a fresh input without passwords and with default file info, then returns
    /// how many times each page draws the form.
    /// </summary>
    int[] Marked(AhWaterMarkInfo water, int pages = 3)
    {
        toolkit.AddPDFWaterMark(Input(pages), "", Mark(), "", pdfs.PathOf("out.pdf"), water, new AhFileInfo());
        return Pdfs.Read(pdfs.PathOf("out.pdf")).Pages.Cast<PdfPage>().Select(Count).ToArray();
    }

    [Fact]
    public void AddPDFWaterMark_draws_the_watermark_form_on_the_chosen_pages()
    {
        var set = new AhFileInfo { PdfDocInfo = true, Title = "Marked" };
        toolkit.AddPDFWaterMark(Input(), "", Mark(), "", pdfs.PathOf("out.pdf"),
            new AhWaterMarkInfo { OutputPageType = WATERMARK_PAGE_TYPE.WATERMARK_PAGE_ALL, NotInLastPage = true }, set);
        Pdfs.AssertSound(pdfs.PathOf("out.pdf"));
        PdfDocument doc = Pdfs.Read(pdfs.PathOf("out.pdf"));
        // ALL with NotInLastPage on three pages draws once on pages 1 and 2 and not at all on page
        // 3.
        Assert.Equal(new[] { 1, 1, 0 }, doc.Pages.Cast<PdfPage>().Select(Count));
        var (_, _, form) = Inspect(doc.Pages[0]);
        Assert.Equal("/Form", form.Elements.GetName("/Subtype"));
        // The form's bounding box is the mark page's 100 x 50 size; the numbers are parsed with
        // the invariant culture so a decimal point reads the same everywhere.
        Assert.Equal(new[] { 0.0, 0.0, 100.0, 50.0 }, form.Elements.GetArray("/BBox").Elements.Select(e => double.Parse(e.ToString(), CultureInfo.InvariantCulture)));
        Assert.Equal("Marked", doc.Info.Title);
    }

    [Fact]
    public void Page_types_with_first_and_last_exclusions()
    {
        // Each case gives the expected draw counts for three pages; for example, ODD picks pages 1
        // and 3, and NotInFirstPage then drops page 1, leaving { 0, 0, 1 }.
        var cases = new (WATERMARK_PAGE_TYPE type, string custom, bool notFirst, bool notLast, int[] marked)[]
        {
            (WATERMARK_PAGE_TYPE.WATERMARK_PAGE_FIRST, null, false, false, new[] { 1, 0, 0 }),
            (WATERMARK_PAGE_TYPE.WATERMARK_PAGE_LAST, null, false, false, new[] { 0, 0, 1 }),
            (WATERMARK_PAGE_TYPE.WATERMARK_PAGE_ODD, null, false, false, new[] { 1, 0, 1 }),
            (WATERMARK_PAGE_TYPE.WATERMARK_PAGE_EVEN, null, false, false, new[] { 0, 1, 0 }),
            (WATERMARK_PAGE_TYPE.WATERMARK_PAGE_CUSTOM, "1,3", false, false, new[] { 1, 0, 1 }),
            (WATERMARK_PAGE_TYPE.WATERMARK_PAGE_ODD, null, true, false, new[] { 0, 0, 1 }),
            (WATERMARK_PAGE_TYPE.WATERMARK_PAGE_ALL, null, true, true, new[] { 0, 1, 0 }),
        };
        foreach (var (type, custom, notFirst, notLast, marked) in cases)
        {
            var water = new AhWaterMarkInfo { OutputPageType = type, NotInFirstPage = notFirst, NotInLastPage = notLast };
            // OutputPageNo is set only for the custom type, as a list of one-based page numbers.
            if (custom != null)
                water.OutputPageNo = custom;
            Assert.Equal(marked, Marked(water));
        }
    }

    static double[] Matrix(string content)
    {
        // Takes the six numbers of the cm operator right before a Do; if nothing matches, the
        // empty groups make double.Parse throw and the test fails.
        Match m = Regex.Match(content, @"([-\d.]+) ([-\d.]+) ([-\d.]+) ([-\d.]+) ([-\d.]+) ([-\d.]+) cm /\w+ Do");
        return Enumerable.Range(1, 6).Select(i => double.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture)).ToArray();
    }

    [Fact]
    public void Block_margins_and_scale_place_the_form()
    {
        // Scale 200 doubles the 100 x 50 form to 200 x 100. For LEFT_TOP, y = 800 - 40 - 100 =
        // 660. For CENTER, x = (10 + 570 - 200) / 2 = 190, the middle of the space between the
        // margins.
        var cases = new (WATERMARK_BLOCK_TYPE block, double x, double y)[]
        {
            (WATERMARK_BLOCK_TYPE.WATERMARK_BLOCK_LEFT_TOP, 10, 800 - 40 - 100),
            (WATERMARK_BLOCK_TYPE.WATERMARK_BLOCK_RIGHT_BOTTOM, 600 - 30 - 200, 20),
            (WATERMARK_BLOCK_TYPE.WATERMARK_BLOCK_CENTER, (10 + 570 - 200) / 2.0, (20 + 760 - 100) / 2.0),
        };
        foreach (var (block, x, y) in cases)
        {
            var water = new AhWaterMarkInfo { BlockType = block, Scale = 200, MarginLeft = 10, MarginBottom = 20, MarginRight = 30, MarginTop = 40 };
            Marked(water, 1);
            // The leading 2, 0, 0, 2 is the uniform doubling from Scale 200; the last two numbers
            // are the expected corner.
            Assert.Equal(new[] { 2, 0, 0, 2, x, y }, Matrix(Inspect(Pdfs.Read(pdfs.PathOf("out.pdf")).Pages[0]).content));
        }
    }

    [Fact]
    public void On_a_rotated_page_the_form_is_placed_and_turned_as_the_page_is_shown()
    {
        string input = pdfs.Make("rotated.pdf", new[] { (600.0, 800.0) }, doc => doc.Pages[0].Rotate = 90);
        // The margins are measured along the page as it is shown, not along its unrotated media
        // box.
        toolkit.AddPDFWaterMark(input, "", Mark(), "", pdfs.PathOf("out.pdf"),
            new AhWaterMarkInfo { BlockType = WATERMARK_BLOCK_TYPE.WATERMARK_BLOCK_RIGHT_TOP, MarginRight = 30, MarginTop = 40 }, new AhFileInfo());
        // Shown 800 wide and 600 high, the 100 x 50 form's corner is at (670, 510): (600 - 510, 670) on the page, a quarter turn.
        Assert.Equal(new[] { 0.0, 1, -1, 0, 90, 670 }, Matrix(Inspect(Pdfs.Read(pdfs.PathOf("out.pdf")).Pages[0]).content));
    }

    [Fact]
    public void Transparence_order_tiling_and_usage()
    {
        // Tiles of 200 x 200 cover the 600 x 800 page in 3 columns and 4 rows, so the single page
        // draws the form 12 times.
        Assert.Equal(new[] { 12 }, Marked(new AhWaterMarkInfo { Tiling = true, TilingPatternSizeWidth = 200, TilingPatternSizeHeight = 200,
            Transparence = 0.25f, OrderType = WATERMARK_ORDER_TYPE.WATERMARK_ORDER_BACK, ViewWaterMark = false, PrintWaterMark = true }, 1));
        PdfPage page = Pdfs.Read(pdfs.PathOf("out.pdf")).Pages[0];
        var (content, name, form) = Inspect(page);
        // OrderType BACK must put the watermark's Do ahead of the page's rectangle.
        Assert.True(content.IndexOf(name + " Do") < content.IndexOf(" re"), "the watermark is drawn before the page's content");
        PdfDictionary states = page.Resources.Elements.GetDictionary("/ExtGState");
        PdfDictionary state = states.Elements.Keys.Select(k => (PdfDictionary)((PdfReference)states.Elements[k]).Value).Single(s => s.Elements.ContainsKey("/CA"));
        // Transparence 0.25 shows up as a fill alpha of 1 - 0.25 = 0.75.
        Assert.Equal(0.75, state.Elements.GetReal("/ca"), 3);
        Assert.Equal("/Transparency", form.Elements.GetDictionary("/Group").Elements.GetName("/S"));
        // The /OC entry points to an optional content group whose usage hides the mark on screen
        // (ViewWaterMark false) and keeps it in print.
        PdfDictionary usage = ((PdfDictionary)((PdfReference)form.Elements["/OC"]).Value).Elements.GetDictionary("/Usage");
        Assert.Equal("/OFF", usage.Elements.GetDictionary("/View").Elements.GetName("/ViewState"));
        Assert.Equal("/ON", usage.Elements.GetDictionary("/Print").Elements.GetName("/PrintState"));

        // Default settings draw the mark in front of the page's content.
        Marked(new AhWaterMarkInfo(), 1);
        var front = Inspect(Pdfs.Read(pdfs.PathOf("out.pdf")).Pages[0]);
        Assert.True(front.content.IndexOf(front.name + " Do") > front.content.IndexOf(" re"), "the watermark is drawn after the page's content");
    }

    [Fact]
    public void Stream_overload_and_passwords()
    {
        string input = Input(1), mark = Mark("secret");
        var output = new MemoryStream();
        using (var inputStream = File.OpenRead(input))
        using (var markStream = File.OpenRead(mark))
            toolkit.AddPDFWaterMark(inputStream, "", markStream, "secret", output, new AhWaterMarkInfo(), new AhFileInfo());
        // The output is written to a file so that Pdfs.Read can load it.
        File.WriteAllBytes(pdfs.PathOf("out.pdf"), output.ToArray());
        Assert.Equal(1, Count(Pdfs.Read(pdfs.PathOf("out.pdf")).Pages[0]));

        // A wrong mark password gives INVALID_PASSWORD, while a mark file that does not exist
        // gives CANNOT_OPEN_PDF.
        var e = Assert.Throws<AhToolException>(() => toolkit.AddPDFWaterMark(input, "", mark, "wrong", pdfs.PathOf("x.pdf"), new AhWaterMarkInfo(), new AhFileInfo()));
        Assert.Equal(AH_ERROR_CODE.INVALID_PASSWORD, e.ErrorCode);
        e = Assert.Throws<AhToolException>(() => toolkit.AddPDFWaterMark(input, "", pdfs.PathOf("missing.pdf"), "", pdfs.PathOf("x.pdf"), new AhWaterMarkInfo(), new AhFileInfo()));
        Assert.Equal(AH_ERROR_CODE.CANNOT_OPEN_PDF, e.ErrorCode);
    }
}
