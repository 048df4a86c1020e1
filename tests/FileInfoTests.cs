/*
 * Checks GetFileInfo, which reads a PDF's version, document information, dates, page count,
 * encryption, permissions, page layout and page mode into an AhFileInfo. Protected builds a
 * PDFsharp document with all of these set, RC4 encryption, and separate user and owner passwords.
 * The tests read that document by path, by stream and with a byte password. They then check that
 * each kind of failure throws AhToolException with its own code and a message.
 */
using ElnoRo;
using PdfSharp.Pdf;

public class FileInfoTests : ToolkitTest
{
    /// <summary>
    /// Writes every information field, uses one positive whole-hour offset and one negative
    /// half-hour offset, and denies print, copy, modify and assemble so that the permission mapping
    /// is visible.
    /// </summary>
    string Protected(int pages = 2) => pdfs.Make("protected.pdf", pages, doc =>
    {
        doc.Info.Title = "Title";
        doc.Info.Subject = "Subject";
        doc.Info.Author = "Author";
        doc.Info.Keywords = "k1 k2";
        doc.Info.Creator = "Creator";
        doc.Info.Elements.SetString("/Producer", "Producer");
        doc.Info.Elements.SetString("/CreationDate", "D:20200102030405+09'00'");
        doc.Info.Elements.SetString("/ModDate", "D:20210203040506-05'30'");
        // 14 is PDFsharp's form of version 1.4.
        doc.Version = 14;
        doc.PageLayout = PdfPageLayout.TwoColumnLeft;
        doc.PageMode = PdfPageMode.UseOutlines;
        // V2 with 128 bits is RC4, which GetFileInfo reports as ENCRYPT_RC4.
        doc.SecurityHandler.SetEncryptionToV2With128Bits();
        doc.SecuritySettings.UserPassword = "user";
        doc.SecuritySettings.OwnerPassword = "owner";
        doc.SecuritySettings.PermitPrint = false;
        doc.SecuritySettings.PermitExtractContent = false;
        doc.SecuritySettings.PermitModifyDocument = false;
        doc.SecuritySettings.PermitAssembleDocument = false;
    });

    [Fact]
    public void GetFileInfo_reads_every_field_of_a_protected_pdf()
    {
        var info = new AhFileInfo();
        toolkit.GetFileInfo(Protected(), "user", info);

        Assert.Equal(PDF_VERSION_TYPE.PDF_VERSION_14, info.PDFVersion);
        Assert.Equal(("Title", "Subject", "Author", "k1 k2", "Creator", "Producer"),
            (info.Title, info.SubTitle, info.Author, info.Keyword, info.Creator, info.Producer));
        Assert.Equal(2, info.MaxPageNumber);
        AhDateInfo created = info.CreateDate, modified = info.ModifyDate;
        // The offset is in minutes: +09'00' gives 9*60 = 540.
        Assert.Equal((2020, 1, 2, 3, 4, 5, 540), (created.Year, created.Month, created.Day, created.Hour, created.Min, created.Sec, created.Offset));
        Assert.Equal("D:20200102030405+09'00'", created.DateString);
        // -05'30' gives -(5*60+30) = -330, and DateString reproduces the original text.
        Assert.Equal(-330, modified.Offset);
        Assert.Equal("D:20210203040506-05'30'", modified.DateString);
        Assert.False(info.WebOptimize);
        Assert.True(info.PdfEncryption);
        Assert.True(info.HaveUserPassword);
        Assert.True(info.HaveOwnerPassword);
        Assert.False(info.OpenOwnerPassword);
        Assert.Equal(ENCRYPT_TYPE.ENCRYPT_RC4, info.EncryptType);
        // With print, modify and assemble denied, the levels read back as DOC_PRINT_OFF and
        // DOC_EDIT_FORM_FIELD_NOTES_ON.
        Assert.Equal(DOC_PRINT_TYPE.DOC_PRINT_OFF, info.DocPrint);
        Assert.Equal(DOC_EDIT_TYPE.DOC_EDIT_FORM_FIELD_NOTES_ON, info.DocEdit);
        Assert.False(info.CopyPermission);
        Assert.Equal(PAGE_LAYOUT_TYPE.PAGE_LAYOUT_TWO_COLUMN_LEFT, info.PageLayout);
        Assert.Equal(PAGE_MODE_TYPE.PAGE_MODE_USE_OUTLINES, info.PageMode);
        Assert.True(info.PdfDocInfo);
        Assert.False(info.PdfOutline);
        Assert.Equal("", info.PDFHeaderString);
    }

    [Fact]
    public void Stream_binary_password_and_owner_password()
    {
        string path = Protected();
        var info = new AhFileInfo();
        using (var stream = File.OpenRead(path))
            toolkit.GetFileInfo(stream, "owner", info);
        Assert.True(info.OpenOwnerPassword);
        Assert.Equal("Title", info.Title);

        var binary = new AhFileInfo();
        byte[] password = { (byte)'u', (byte)'s', (byte)'e', (byte)'r', 0xFF };
        // Length 4 keeps only the first four bytes, so the trailing 0xFF is left out and the rest
        // matches the user password.
        toolkit.GetFileInfo(path, password, 4, binary);
        Assert.False(binary.OpenOwnerPassword);
        Assert.Equal(2, binary.MaxPageNumber);
    }

    [Fact]
    public void Failures_carry_their_error_code_and_a_message()
    {
        File.WriteAllText(pdfs.PathOf("text.pdf"), "not a pdf");
        // There is one case per error: a wrong password, a text file, a path with no file, and a
        // four-page file beyond the three-page limit.
        var cases = new (string path, string password, AH_ERROR_CODE code)[]
        {
            (Protected(), "wrong", AH_ERROR_CODE.INVALID_PASSWORD),
            (pdfs.PathOf("text.pdf"), "", AH_ERROR_CODE.THIS_FILE_IS_NOT_PDF_OR_MAY_BE_CORRUPTED),
            (pdfs.PathOf("missing.pdf"), "", AH_ERROR_CODE.CANNOT_OPEN_PDF),
            (pdfs.Make("four.pdf", 4), "", AH_ERROR_CODE.EVALUATION_COPY_DOES_NOT_ALLOW_YOU_TO_USE_PDF_OVER_3PAGES),
        };
        foreach (var (path, password, code) in cases)
        {
            var e = Assert.Throws<AhToolException>(() => toolkit.GetFileInfo(path, password, new AhFileInfo()));
            Assert.Equal(code, e.ErrorCode);
            Assert.NotEmpty(e.ErrorMessage);
        }
    }
}
