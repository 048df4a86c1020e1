// Prints the document information of a PDF: dotnet run --project example -- file.pdf [password]
using System;
using ElnoRo;

// Without a file argument this prints the usage line and exits with code 2, which keeps it apart
// from 1 for a read failure and 0 for success.
if (args.Length < 1)
{
    Console.Error.WriteLine("usage: Example <file.pdf> [password]");
    return 2;
}

var toolkit = new AhToolkit();
var info = new AhFileInfo();
try
{
    // The second argument, when given, is passed as the password; otherwise an empty string is
    // passed, never null. The call fills the info object in place.
    toolkit.GetFileInfo(args[0], args.Length > 1 ? args[1] : "", info);
}
catch (AhToolException e)
{
    // Only AhToolException is handled here; any other exception still propagates, after the
    // finally block has run.
    Console.Error.WriteLine($"Cannot read {args[0]}: {e.ErrorMessage} ({e.ErrorCode})");
    return 1;
}
finally
{
    // Dispose runs on both the success and the failure path. It runs before any field is printed,
    // so the output below reads only from info.
    toolkit.Dispose();
}

// Every label is padded to 18 characters, so the values line up in one column.
Console.WriteLine($"PDFVersion        {info.PDFVersion}");
Console.WriteLine($"Title             {info.Title}");
Console.WriteLine($"SubTitle          {info.SubTitle}");
Console.WriteLine($"Author            {info.Author}");
Console.WriteLine($"Keyword           {info.Keyword}");
Console.WriteLine($"Creator           {info.Creator}");
Console.WriteLine($"Producer          {info.Producer}");
// Both dates are printed through their DateString property, not through the date objects
// themselves.
Console.WriteLine($"CreateDate        {info.CreateDate.DateString}");
Console.WriteLine($"ModifyDate        {info.ModifyDate.DateString}");
Console.WriteLine($"MaxPageNumber     {info.MaxPageNumber}");
Console.WriteLine($"WebOptimize       {info.WebOptimize}");
Console.WriteLine($"PdfEncryption     {info.PdfEncryption}");
Console.WriteLine($"EncryptType       {info.EncryptType}");
Console.WriteLine($"HaveUserPassword  {info.HaveUserPassword}");
Console.WriteLine($"HaveOwnerPassword {info.HaveOwnerPassword}");
Console.WriteLine($"OpenOwnerPassword {info.OpenOwnerPassword}");
Console.WriteLine($"DocPrint          {info.DocPrint}");
Console.WriteLine($"DocEdit           {info.DocEdit}");
Console.WriteLine($"CopyPermission    {info.CopyPermission}");
Console.WriteLine($"AccessPermission  {info.AccessPermission}");
Console.WriteLine($"PageLayout        {info.PageLayout}");
Console.WriteLine($"PageMode          {info.PageMode}");
Console.WriteLine($"NonFullScreen     {info.NonFullScreen}");
Console.WriteLine($"ViewPreference    {info.ViewPreference}");
Console.WriteLine($"OpenFirstPage     {info.OpenFirstPage}");
Console.WriteLine($"URIActionType     {info.URIActionType}");
Console.WriteLine($"URIActionString   {info.URIActionString}");
Console.WriteLine($"PDFHeaderString   {info.PDFHeaderString}");
Console.WriteLine($"PdfDocInfo        {info.PdfDocInfo}");
Console.WriteLine($"PdfOutline        {info.PdfOutline}");
// Exit code 0 is reached only after the file was read and every field was printed.
return 0;
