using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

/// <summary>Makes the tests' input PDFs with PDFsharp in a folder of their own.</summary>
public sealed class Pdfs : IDisposable
{
    public readonly string Folder = Directory.CreateTempSubdirectory("elnoro-tests-").FullName;

    public string PathOf(string name) => Path.Combine(Folder, name);

    /// <summary>A PDF whose pages have the given sizes (width, height) in points.</summary>
    public string Make(string name, (double w, double h)[] sizes, Action<PdfDocument> edit = null)
    {
        var doc = new PdfDocument();
        foreach (var (w, h) in sizes)
        {
            PdfPage page = doc.AddPage();
            page.Width = PdfSharp.Drawing.XUnit.FromPoint(w);
            page.Height = PdfSharp.Drawing.XUnit.FromPoint(h);
        }
        edit?.Invoke(doc);
        doc.Save(PathOf(name));
        return PathOf(name);
    }

    public string Make(string name, int pages, Action<PdfDocument> edit = null)
        => Make(name, Enumerable.Repeat((200.0, 300.0), pages).ToArray(), edit);

    public static PdfDocument Read(string path, string password = "")
        => PdfReader.Open(path, password, PdfDocumentOpenMode.Import);

    /// <summary>qpdf --check finds the file's structure sound (PDFsharp's reader forgives a broken one).</summary>
    public static void AssertSound(string path, string password = "")
    {
        var start = new System.Diagnostics.ProcessStartInfo("qpdf", new[] { "--password=" + password, "--check", path }) { RedirectStandardOutput = true, RedirectStandardError = true };
        using var qpdf = System.Diagnostics.Process.Start(start);
        string report = qpdf.StandardOutput.ReadToEnd() + qpdf.StandardError.ReadToEnd();
        qpdf.WaitForExit();
        Assert.DoesNotContain("damaged", report);
        Assert.True(qpdf.ExitCode is 0 or 3, report);
    }

    public void Dispose() => Directory.Delete(Folder, true);
}

/// <summary>What every test class uses: a toolkit and a folder for its PDFs.</summary>
public abstract class ToolkitTest : IDisposable
{
    protected readonly Pdfs pdfs = new();
    protected readonly ElnoRo.AhToolkit toolkit = new();

    public void Dispose()
    {
        toolkit.Dispose();
        pdfs.Dispose();
    }
}
