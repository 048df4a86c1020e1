/*
 * Tests merging. AppendMergeFile queues pages from an input, given by path or stream, with a
 * string or byte password and an optional page list. MergeFile then writes every queued page, in
 * queue order, to one output with the given settings. Each test page has its own width, so Widths
 * shows which pages landed where. The queue persists across MergeFile calls until ClearMergeFile
 * empties it.
 */
using ElnoRo;

public class MergeTests : ToolkitTest
{
    /// <summary>The page widths of a PDF, which the tests use to tell its pages apart.</summary>
    static double[] Widths(string path, string password = "")
        => Pdfs.Read(path, password).Pages.Cast<PdfSharp.Pdf.PdfPage>().Select(p => p.MediaBox.Width).ToArray();

    [Fact]
    public void MergeFile_writes_the_queued_pages_in_order()
    {
        string a = pdfs.Make("a.pdf", new[] { (101.0, 300.0), (102.0, 300.0), (103.0, 300.0) });
        string b = pdfs.Make("b.pdf", new[] { (201.0, 300.0) });
        // The list "3,1" takes page 3 and then page 1, in that order; null takes every page of b.
        toolkit.AppendMergeFile(a, "", "3,1");
        toolkit.AppendMergeFile(b, "", null);
        toolkit.MergeFile(pdfs.PathOf("out.pdf"), new AhFileInfo());
        Pdfs.AssertSound(pdfs.PathOf("out.pdf"));
        Assert.Equal(new[] { 103.0, 101.0, 201.0 }, Widths(pdfs.PathOf("out.pdf")));
    }

    [Fact]
    public void Streams_protected_input_and_output_settings()
    {
        string plain = pdfs.Make("plain.pdf", new[] { (101.0, 300.0), (102.0, 300.0) });
        string locked = pdfs.Make("locked.pdf", new[] { (201.0, 300.0) }, doc => doc.SecuritySettings.UserPassword = "pw");
        using (var input = File.OpenRead(plain))
            toolkit.AppendMergeFile(input, "", "2-2");
        // The user password is passed as two bytes, and the empty page list takes every page.
        toolkit.AppendMergeFile(locked, new byte[] { (byte)'p', (byte)'w' }, 2, "");
        var output = new MemoryStream();
        var set = new AhFileInfo { PdfDocInfo = true, Title = "Merged" };
        toolkit.MergeFile(output, set);
        File.WriteAllBytes(pdfs.PathOf("out.pdf"), output.ToArray());
        Assert.Equal(new[] { 102.0, 201.0 }, Widths(pdfs.PathOf("out.pdf")));
        var info = new AhFileInfo();
        toolkit.GetFileInfo(pdfs.PathOf("out.pdf"), "", info);
        Assert.Equal("Merged", info.Title);
    }

    [Fact]
    public void Page_lists_that_are_malformed_or_out_of_range_fail_at_once()
    {
        string a = pdfs.Make("a.pdf", 2);
        // An open range, a non-number, page 0, a page past this two-page file, a descending range
        // and an empty item are each rejected at append time.
        foreach (string param in new[] { "1-", "x", "0", "3", "2-1", "1,,2" })
        {
            var e = Assert.Throws<AhToolException>(() => toolkit.AppendMergeFile(a, "", param));
            Assert.Equal(AH_ERROR_CODE.MERGE_FILE_INVALID_INPUT_PAGE_PARAMETER, e.ErrorCode);
        }
        // The failed appends queued nothing, so merging finds no input.
        var empty = Assert.Throws<AhToolException>(() => toolkit.MergeFile(pdfs.PathOf("out.pdf"), new AhFileInfo()));
        Assert.Equal(AH_ERROR_CODE.MERGE_FILE_NO_INPUT_FILE, empty.ErrorCode);
    }

    [Fact]
    public void The_queue_stays_until_cleared_and_the_limit_holds_for_the_output()
    {
        string a = pdfs.Make("a.pdf", new[] { (101.0, 300.0), (102.0, 300.0) });
        toolkit.AppendMergeFile(a, "", "");
        toolkit.MergeFile(pdfs.PathOf("one.pdf"), new AhFileInfo());
        // A second merge with no new appends writes the same pages, so MergeFile leaves the queue
        // as it was.
        toolkit.MergeFile(pdfs.PathOf("two.pdf"), new AhFileInfo());
        Assert.Equal(Widths(pdfs.PathOf("one.pdf")), Widths(pdfs.PathOf("two.pdf")));

        toolkit.AppendMergeFile(a, "", "");
        // Appending a again queues four pages, one over the three-page limit, and MergeFile
        // rejects that.
        var over = Assert.Throws<AhToolException>(() => toolkit.MergeFile(pdfs.PathOf("four.pdf"), new AhFileInfo()));
        Assert.Equal(AH_ERROR_CODE.EVALUATION_COPY_DOES_NOT_ALLOW_YOU_TO_USE_PDF_OVER_3PAGES, over.ErrorCode);

        toolkit.ClearMergeFile();
        var empty = Assert.Throws<AhToolException>(() => toolkit.MergeFile(pdfs.PathOf("none.pdf"), new AhFileInfo()));
        Assert.Equal(AH_ERROR_CODE.MERGE_FILE_NO_INPUT_FILE, empty.ErrorCode);
    }
}
