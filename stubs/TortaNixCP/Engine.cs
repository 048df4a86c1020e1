// STAND-IN for the native PDF engine TortaNixCP, which cannot be had.
// The managed state behind TortaNixCP.AhToolkit: opening and writing documents, document
// information, output settings, merge and watermark, all handed to PDFsharp 6.2.4; linearization
// is handed to qpdf.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using LanteTro;
using static LanteTro.DOC_EDIT_TYPE;
using static LanteTro.DOC_PRINT_TYPE;
using static LanteTro.ENCRYPT_TYPE;
using static LanteTro.OPEN_ACTION_TYPE;
using static LanteTro.URI_STRING_TYPE;
using static LanteTro.VIEW_PREF_TYPE;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace TortaNixCP
{
    /// <summary>A document as the engine opened it.</summary>
    internal sealed class Opened
    {
        public PdfDocument doc;
        public byte[] bytes;       // the file from %PDF- on
        public string header;      // the bytes before %PDF-, as Latin-1
        public bool encrypted, ownerPassword;
    }

    internal sealed unsafe partial class Engine
    {
        public const int EvaluationPageLimit = 3;
        static readonly string[] StringKeys = { null, "/Title", "/Subject", "/Author", "/Keywords", "/Creator", "/Producer" };

        readonly List<(PdfDocument doc, int[] pages)> m_merge = new();
        readonly Dictionary<string, List<string>> m_encryptData = new();
        Opened m_session;
        public readonly Outlines outlines;
        public readonly Annots annots;

        public Engine()
        {
            outlines = new Outlines(this);
            annots = new Annots(this);
        }

        public static Exception fail(AH_ERROR_CODE code)
        {
            return new LanteTro.AhToolException(code);
        }

        static void checkPages(int count)
        {
            if (count > EvaluationPageLimit)
                throw fail(AH_ERROR_CODE.EVALUATION_COPY_DOES_NOT_ALLOW_YOU_TO_USE_PDF_OVER_3PAGES);
        }

        // ---------------------------------------------------------------- opening

        /// <summary>
        /// Opens a file; the user or the owner password opens a protected one. Modify mode needs
        /// the owner password; with the user password a Modify request gets the file as qpdf decrypts it.
        /// </summary>
        public static Opened open(string path, string password, PdfDocumentOpenMode mode)
        {
            byte[] file;
            try
            {
                file = File.ReadAllBytes(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                throw fail(AH_ERROR_CODE.CANNOT_OPEN_PDF);
            }
            return open(file, password ?? "", mode);
        }

        static Opened open(byte[] file, string password, PdfDocumentOpenMode mode)
        {
            int start = indexOf(file, Encoding.ASCII.GetBytes("%PDF-"));
            if (start < 0)
                throw fail(AH_ERROR_CODE.THIS_FILE_IS_NOT_PDF_OR_MAY_BE_CORRUPTED);
            var result = new Opened { bytes = file[start..], header = Encoding.Latin1.GetString(file, 0, start) };
            result.doc = read(result.bytes, password, PdfDocumentOpenMode.Import);
            result.encrypted = result.doc.SecurityHandler.Elements.ContainsKey("/Filter");
            checkPages(result.doc.PageCount);
            if (!result.encrypted)
                result.ownerPassword = false;
            else
                try
                {
                    var modify = read(result.bytes, password, PdfDocumentOpenMode.Modify);
                    result.ownerPassword = true;
                    if (mode == PdfDocumentOpenMode.Modify)
                        result.doc = modify;
                }
                catch (PdfReaderException)
                {
                    // Only the user password was given.
                }
            if (mode == PdfDocumentOpenMode.Modify && result.doc.IsReadOnly)
            {
                if (result.encrypted && !result.ownerPassword)
                    result.doc = read(qpdf(result.bytes, password, "--decrypt", AH_ERROR_CODE.CANNOT_OPEN_PDF), "", PdfDocumentOpenMode.Modify);
                else
                    result.doc = read(result.bytes, password, PdfDocumentOpenMode.Modify);
            }
            return result;
        }

        static PdfDocument read(byte[] bytes, string password, PdfDocumentOpenMode mode)
        {
            try
            {
                return PdfReader.Open(new MemoryStream(bytes), password, mode);
            }
            catch (PdfReaderException e) when (e.Message.Contains("password", StringComparison.OrdinalIgnoreCase))
            {
                if (mode == PdfDocumentOpenMode.Modify && e.Message.Contains("owner"))
                    throw;
                throw fail(AH_ERROR_CODE.INVALID_PASSWORD);
            }
            catch (LanteTro.AhToolException)
            {
                throw;
            }
            catch (Exception)
            {
                throw fail(AH_ERROR_CODE.THIS_FILE_IS_NOT_PDF_OR_MAY_BE_CORRUPTED);
            }
        }

        static int indexOf(byte[] data, byte[] what, int from = 0, int to = int.MaxValue)
        {
            to = Math.Min(to, data.Length - what.Length);
            for (int i = from; i <= to; i++)
            {
                int j = 0;
                while (j < what.Length && data[i + j] == what[j])
                    j++;
                if (j == what.Length)
                    return i;
            }
            return -1;
        }

        // ---------------------------------------------------------------- document information

        public void getFileInfo(string input, string password, AhFileInfo* info)
        {
            Opened o = open(input, password, PdfDocumentOpenMode.Import);
            PdfDocument doc = o.doc;
            PdfDictionary catalog = doc.Internals.Catalog;
            int version = doc.Version;
            info->pdfVersion = version >= 10 && version <= 16 ? version - 9 : 0;
            info->maxPageNumber = doc.PageCount;
            for (int t = 1; t <= 6; t++)
                Native.set(ref (&info->string0)[t], infoString(doc, StringKeys[t]));
            readDate(infoString(doc, "/CreationDate"), &info->createDate);
            readDate(infoString(doc, "/ModDate"), &info->modifyDate);
            info->docInfo = doc.Info.Elements.Count > 0 ? 1 : 0;
            info->webOptimize = indexOf(o.bytes, Encoding.ASCII.GetBytes("/Linearized"), 0, 1024) >= 0 ? 1 : 0;

            PdfDictionary encrypt = doc.SecurityHandler;
            info->encryption = o.encrypted ? 1 : 0;
            info->haveOwnerPassword = o.encrypted ? 1 : 0;
            info->haveUserPassword = o.encrypted && !opensWith(o.bytes, "") ? 1 : 0;
            info->openOwnerPassword = o.ownerPassword ? 1 : 0;
            info->encryptType = (int)(!o.encrypted ? ENCRYPT_NOT : isAes(encrypt) ? ENCRYPT_AES : ENCRYPT_RC4);
            int p = o.encrypted ? encrypt.Elements.GetInteger("/P") : -1;
            bool print = (p & 4) != 0, modify = (p & 8) != 0, annotate = (p & 32) != 0, fill = (p & 256) != 0, assemble = (p & 1024) != 0;
            info->docPrint = (int)(!print ? DOC_PRINT_OFF : (p & 2048) != 0 ? DOC_PRINT_HIGH : DOC_PRINT_LOW);
            info->docEdit = (int)(modify && annotate && fill && assemble ? DOC_EDIT_ALL_ON : modify && annotate && fill ? DOC_EDIT_EXTRACTION_PAGE_OFF
                : assemble ? DOC_EDIT_OPERATION_PAGE_ON : fill && annotate ? DOC_EDIT_FORM_FIELD_NOTES_ON : fill ? DOC_EDIT_FORM_FIELD_ON : DOC_EDIT_ALL_OFF);
            info->copyPermission = (p & 16) != 0 ? 1 : 0;
            info->accessPermission = (p & 512) != 0 ? 1 : 0;

            info->pageLayout = Array.IndexOf(PageLayouts, catalog.Elements.GetName("/PageLayout")) + 1;
            info->pageMode = Array.IndexOf(PageModes, catalog.Elements.GetName("/PageMode")) + 1;
            PdfDictionary prefs = catalog.Elements.GetDictionary("/ViewerPreferences");
            info->nonFullScreen = prefs == null ? 0 : Array.IndexOf(NonFullScreenModes, prefs.Elements.GetName("/NonFullScreenPageMode")) + 1;
            int bits = 0;
            for (int i = 0; prefs != null && i < ViewPrefKeys.Length; i++)
                if (i == 5 ? prefs.Elements.GetName("/Direction") == "/R2L" : prefs.Elements.GetBoolean(ViewPrefKeys[i]))
                    bits |= 1 << i;
            info->viewPreference = bits;
            info->openFirstPage = 0;
            if (catalog.Elements.GetObject("/OpenAction") is PdfArray action && action.Elements.Count > 0
                && action.Elements[0] is PdfReference pageRef)
                info->openFirstPage = pageNumber(doc, pageRef.Value) ;
            PdfDictionary uri = catalog.Elements.GetDictionary("/URI");
            PdfString uriBase = uri?.Elements["/Base"] as PdfString;
            Native.set(ref info->uri, uriBase?.Value ?? "");
            info->uriActionsType = uriBase == null ? 0 : (int)(uriBase.HexLiteral ? URI_STRING_HEX : URI_STRING_LITERAL);
            Native.set(ref info->header, o.header);
            info->canOutlines = catalog.Elements.GetDictionary("/Outlines")?.Elements.ContainsKey("/First") == true ? 1 : 0;
        }

        static readonly string[] PageLayouts = { "/SinglePage", "/OneColumn", "/TwoColumnLeft", "/TwoColumnRight", "/TwoPageLeft", "/TwoPageRight" };
        static readonly string[] PageModes = { "/UseNone", "/UseOutlines", "/UseThumbs", "/FullScreen", "/UseOC", "/UseAttachments" };
        static readonly string[] NonFullScreenModes = { "/UseNone", "/UseOutlines", "/UseThumbs", "/UseOC", "/UseAttachments" };
        static readonly string[] ViewPrefKeys = { "/HideToolbar", "/HideMenubar", "/HideWindowUI", "/FitWindow", "/CenterWindow", "/Direction", "/DisplayDocTitle" };
        static readonly string[] OpenActions = { "/XYZ", "/Fit", "/FitH", "/FitV" };

        public static int pageNumber(PdfDocument doc, PdfObject page)
        {
            for (int i = 0; i < doc.PageCount; i++)
                if (ReferenceEquals(doc.Pages[i], page) || ReferenceEquals(doc.Pages[i].Reference, page?.Reference))
                    return i + 1;
            return 0;
        }

        static bool opensWith(byte[] bytes, string password)
        {
            try
            {
                PdfReader.Open(new MemoryStream(bytes), password, PdfDocumentOpenMode.Import);
                return true;
            }
            catch (PdfReaderException)
            {
                return false;
            }
        }

        static bool isAes(PdfDictionary encrypt)
        {
            if (encrypt.Elements.GetInteger("/V") >= 5)
                return true;
            var filters = encrypt.Elements.GetDictionary("/CF");
            return filters != null && filters.Elements.Values.OfType<PdfDictionary>()
                .Any(f => f.Elements.GetName("/CFM").StartsWith("/AESV"));
        }

        static string infoString(PdfDocument doc, string key)
        {
            string value = doc.Info.Elements[key] switch
            {
                PdfString s => s.Value,
                PdfItem item => item.ToString(),
                null => "",
            };
            // PDFsharp keeps a Producer it did not write as "PDFsharp ... (Original: x)".
            int at = key == "/Producer" && value.EndsWith(")") ? value.IndexOf(" (Original: ") : -1;
            return at < 0 ? value : value.Substring(at + 12, value.Length - at - 13);
        }

        /// <summary>Reads a PDF date, D:YYYYMMDDHHmmSSOHH'mm', into a date record.</summary>
        public static void readDate(string text, AhDateInfo* date)
        {
            *date = default;
            string s = text.StartsWith("D:") ? text.Substring(2) : text;
            int field(int at, int length) => s.Length >= at + length && int.TryParse(s.AsSpan(at, length), out int v) ? v : 0;
            date->year = field(0, 4);
            date->month = field(4, 2);
            date->day = field(6, 2);
            date->hour = field(8, 2);
            date->min = field(10, 2);
            date->sec = field(12, 2);
            if (s.Length > 14 && (s[14] == '+' || s[14] == '-'))
                date->offset = (s[14] == '-' ? -1 : 1) * (field(15, 2) * 60 + field(18, 2));
        }

        /// <summary>The PDF form of a date record; empty when no year is set.</summary>
        public static string dateString(AhDateInfo* date)
        {
            if (date->year == 0)
                return "";
            int off = Math.Abs(date->offset);
            return string.Format(CultureInfo.InvariantCulture, "D:{0:0000}{1:00}{2:00}{3:00}{4:00}{5:00}{6}{7:00}'{8:00}'",
                date->year, date->month, date->day, date->hour, date->min, date->sec, date->offset < 0 ? '-' : '+', off / 60, off % 60);
        }

        // ---------------------------------------------------------------- output settings

        /// <summary>
        /// Applies the output settings of setInfo to doc and writes it to path: document
        /// information, version, view settings, encryption, linearization and header string.
        /// </summary>
        public void save(PdfDocument doc, string path, AhFileInfo* s)
        {
            checkPages(doc.PageCount);
            prepareOutlines(doc);
            PdfDictionary catalog = doc.Internals.Catalog;
            if (s->docInfo != 0)
            {
                for (int t = 1; t <= 6; t++)
                    if ((&s->string0)[t] != null)
                        doc.Info.Elements.SetString(StringKeys[t], Native.str((&s->string0)[t]));
                setDate(doc, "/CreationDate", &s->createDate);
                setDate(doc, "/ModDate", &s->modifyDate);
            }
            if (s->pdfVersion > 0)
                doc.Version = Math.Max(12, s->pdfVersion + 9);
            if (s->pageLayout > 0)
                catalog.Elements.SetName("/PageLayout", PageLayouts[s->pageLayout - 1]);
            if (s->pageMode > 0)
                catalog.Elements.SetName("/PageMode", PageModes[s->pageMode - 1]);
            if (s->nonFullScreen > 0 || s->viewPreference != 0)
            {
                PdfDictionary prefs = catalog.Elements.GetDictionary("/ViewerPreferences");
                if (prefs == null)
                    catalog.Elements["/ViewerPreferences"] = prefs = new PdfDictionary(doc);
                if (s->nonFullScreen > 0)
                    prefs.Elements.SetName("/NonFullScreenPageMode", NonFullScreenModes[s->nonFullScreen - 1]);
                for (int i = 0; i < ViewPrefKeys.Length; i++)
                    if (i == 5)
                        prefs.Elements.SetName("/Direction", (s->viewPreference & (int)VIEW_PREF_DISP_R2L) != 0 ? "/R2L" : "/L2R");
                    else
                        prefs.Elements.SetBoolean(ViewPrefKeys[i], (s->viewPreference & (1 << i)) != 0);
            }
            if (s->openFirstPage > 0)
            {
                if (s->openFirstPage > doc.PageCount)
                    throw fail(AH_ERROR_CODE.INVALID_PAGE_NUMBER);
                var action = new PdfArray(doc);
                action.Elements.Add(doc.Pages[s->openFirstPage - 1].Reference);
                action.Elements.Add(new PdfName(OpenActions[Math.Clamp(s->openActionFirstPage, 0, 3)]));
                if (s->openActionFirstPage == (int)OPEN_ACTION_DEFAULT)
                    for (int i = 0; i < 3; i++)
                        action.Elements.Add(PdfNull.Value);
                else if (s->openActionFirstPage > (int)OPEN_ACTION_FIT_ALL)
                    action.Elements.Add(PdfNull.Value);
                catalog.Elements["/OpenAction"] = action;
            }
            if (s->uri != null && *s->uri != '\0')
            {
                var uri = new PdfDictionary(doc);
                // PDFsharp writes a Unicode string as a hex string and reads that back as one.
                string value = Native.str(s->uri);
                uri.Elements["/Base"] = s->uriActionsType == (int)URI_STRING_HEX ? new PdfString(value, PdfStringEncoding.Unicode) : new PdfString(value);
                catalog.Elements["/URI"] = uri;
            }
            string owner = null;
            if (s->encryption != 0)
                owner = encrypt(doc, s);
            byte[] bytes;
            try
            {
                var memory = new MemoryStream();
                doc.Save(memory, false);
                bytes = memory.ToArray();
            }
            catch (InvalidOperationException)
            {
                throw fail(AH_ERROR_CODE.CANNOT_WRITE_PDF);
            }
            if (s->webOptimize != 0)
                bytes = qpdf(bytes, owner, "--linearize", AH_ERROR_CODE.CPDF_LINEARIZER_EXCEPTION_ERROR);
            string header = Native.str(s->header);
            try
            {
                using var file = File.Create(path);
                file.Write(Encoding.Latin1.GetBytes(header));
                file.Write(bytes);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                throw fail(AH_ERROR_CODE.CANNOT_WRITE_PDF);
            }
        }

        /// <summary>
        /// Sets the outline counts before a document is written. PDFsharp writes an empty outline
        /// root into the cross-reference table but not into the file, so an empty root goes.
        /// </summary>
        static void prepareOutlines(PdfDocument doc)
        {
            PdfReference root = doc.Internals.Catalog.Elements.GetReference("/Outlines");
            if (root == null)
                return;
            if (doc.Outlines.Count > 0)
            {
                Outlines.fixCounts(doc.Outlines);
                return;
            }
            doc.Internals.Catalog.Elements.Remove("/Outlines");
            doc.Internals.RemoveObject(root.Value);
        }

        static void setDate(PdfDocument doc, string key, AhDateInfo* date)
        {
            string text = dateString(date);
            if (text.Length > 0)
                doc.Info.Elements.SetString(key, text);
        }

        /// <summary>
        /// Encrypts with the user and owner passwords and the permissions of setInfo: RC4 below
        /// PDF 1.6, AES from 1.6. Returns the owner password.
        /// </summary>
        string encrypt(PdfDocument doc, AhFileInfo* s)
        {
            string user = s->haveUserPassword != 0 ? Native.str(s->userPassword) : "";
            string owner = s->haveOwnerPassword != 0 ? Native.str(s->ownerPassword) : "";
            if (owner.Length == 0)
                owner = user.Length > 0 ? user : Guid.NewGuid().ToString("N");
            var handler = doc.SecurityHandler;
            if (doc.Version >= 16)
                handler.SetEncryptionToV4UsingAES(true);
            else
                handler.SetEncryptionToV2With128Bits();
            var settings = doc.SecuritySettings;
            settings.UserPassword = user;
            settings.OwnerPassword = owner;
            settings.PermitPrint = s->docPrint != (int)DOC_PRINT_OFF;
            settings.PermitFullQualityPrint = s->docPrint != (int)DOC_PRINT_OFF && s->docPrint != (int)DOC_PRINT_LOW;
            DOC_EDIT_TYPE edit = s->docEdit == 0 ? DOC_EDIT_ALL_ON : (DOC_EDIT_TYPE)s->docEdit;
            settings.PermitModifyDocument = edit == DOC_EDIT_ALL_ON || edit == DOC_EDIT_EXTRACTION_PAGE_OFF;
            settings.PermitAnnotations = edit == DOC_EDIT_ALL_ON || edit == DOC_EDIT_EXTRACTION_PAGE_OFF || edit == DOC_EDIT_FORM_FIELD_NOTES_ON;
            settings.PermitFormsFill = edit == DOC_EDIT_ALL_ON || edit == DOC_EDIT_EXTRACTION_PAGE_OFF || edit == DOC_EDIT_FORM_FIELD_NOTES_ON
                || edit == DOC_EDIT_FORM_FIELD_ON;
            settings.PermitAssembleDocument = edit == DOC_EDIT_ALL_ON || edit == DOC_EDIT_OPERATION_PAGE_ON;
            settings.PermitExtractContent = s->copyPermission != 0;
            int p = handler.Elements.GetInteger("/P");
            handler.Elements.SetInteger("/P", s->accessPermission != 0 ? p | 512 : p & ~512);
            foreach (var (name, values) in m_encryptData)
            {
                var array = new PdfArray(doc);
                foreach (string value in values)
                    array.Elements.Add(new PdfString(value));
                handler.Elements["/" + name.TrimStart('/')] = array;
            }
            m_encryptData.Clear();
            return owner;
        }

        /// <summary>Entries for the /Encrypt dictionary of the next encrypted output.</summary>
        public bool addEncryptDictionaryData(string name, AhStringObject* strings)
        {
            if (string.IsNullOrEmpty(name) || strings == null)
                return false;
            var values = new List<string>();
            for (int i = 0; i < strings->count; i++)
                values.Add(Native.str(strings->items[i]));
            m_encryptData[name] = values;
            return true;
        }

        /// <summary>Runs qpdf with one operation on the bytes and returns what it wrote.</summary>
        static byte[] qpdf(byte[] bytes, string password, string operation, AH_ERROR_CODE failure)
        {
            string input = Path.GetTempFileName(), output = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(input, bytes);
                var start = new ProcessStartInfo("qpdf") { RedirectStandardError = true, RedirectStandardOutput = true };
                if (password != null)
                    start.ArgumentList.Add("--password=" + password);
                start.ArgumentList.Add(operation);
                start.ArgumentList.Add(input);
                start.ArgumentList.Add(output);
                using var process = Process.Start(start);
                process.StandardError.ReadToEnd();
                process.WaitForExit();
                // qpdf exits with 3 when it wrote the file with warnings.
                if (process.ExitCode != 0 && process.ExitCode != 3)
                    throw fail(failure);
                return File.ReadAllBytes(output);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                throw fail(failure);
            }
            finally
            {
                File.Delete(input);
                File.Delete(output);
            }
        }

        // ---------------------------------------------------------------- change information, merge

        public void changeInformation(string input, string password, string output, AhFileInfo* setInfo)
        {
            save(open(input, password, PdfDocumentOpenMode.Modify).doc, output, setInfo);
        }

        public void appendMergeFile(string input, string password, string param)
        {
            PdfDocument doc = open(input, password, PdfDocumentOpenMode.Import).doc;
            m_merge.Add((doc, pageList(param, doc.PageCount, AH_ERROR_CODE.MERGE_FILE_INVALID_INPUT_PAGE_PARAMETER)));
        }

        public void clearMergeFile()
        {
            m_merge.Clear();
        }

        public void mergeFile(string output, AhFileInfo* setInfo)
        {
            if (m_merge.Count == 0)
                throw fail(AH_ERROR_CODE.MERGE_FILE_NO_INPUT_FILE);
            var merged = new PdfDocument();
            foreach (var (doc, pages) in m_merge)
            {
                checkPages(merged.PageCount + pages.Length);
                foreach (int page in pages)
                    merged.AddPage(doc.Pages[page - 1]);
            }
            save(merged, output, setInfo);
        }

        /// <summary>
        /// Pages listed as "1-3,5"; null or empty lists every page. A malformed or out-of-range
        /// list fails with error.
        /// </summary>
        public static int[] pageList(string param, int pageCount, AH_ERROR_CODE error)
        {
            if (string.IsNullOrWhiteSpace(param))
                return Enumerable.Range(1, pageCount).ToArray();
            var pages = new List<int>();
            foreach (string part in param.Split(','))
            {
                string[] ends = part.Split('-');
                if (ends.Length > 2 || !int.TryParse(ends[0].Trim(), NumberStyles.None, null, out int first)
                    || !int.TryParse(ends[^1].Trim(), NumberStyles.None, null, out int last)
                    || first < 1 || last < first || last > pageCount)
                    throw fail(error);
                for (int i = first; i <= last; i++)
                    pages.Add(i);
            }
            return pages.ToArray();
        }

        // ---------------------------------------------------------------- outline session

        public Opened session()
        {
            return m_session ?? throw fail(AH_ERROR_CODE.AH_TOOLKIT_INPUT_OUTLINE_HAS_NOT_BEEN_CALLED);
        }

        public PdfPage page(int number)
        {
            PdfDocument doc = session().doc;
            if (number < 1 || number > doc.PageCount)
                throw fail(AH_ERROR_CODE.INVALID_PAGE_NUMBER);
            return doc.Pages[number - 1];
        }

        public void inputOutline(string input, string password)
        {
            Opened opened = open(input, password, PdfDocumentOpenMode.Modify);
            closeOutline();
            m_session = opened;
            outlines.load(opened.doc, null);
            annots.load(opened.doc, null);
        }

        /// <summary>
        /// Writes the session's document with every edit. PDFsharp writes a document once, so the
        /// session goes on with a fresh copy of what was written, keeping its indexes.
        /// </summary>
        public void outputOutline(string output, AhFileInfo* setInfo)
        {
            Opened current = session();
            var memory = new MemoryStream();
            prepareOutlines(current.doc);
            current.doc.Save(memory, false);
            byte[] plain = memory.ToArray();
            save(read(plain, "", PdfDocumentOpenMode.Modify), output, setInfo);
            PdfDocument next = read(plain, "", PdfDocumentOpenMode.Modify);
            outlines.load(next, current.doc);
            annots.load(next, current.doc);
            current.doc = next;
        }

        public void closeOutline()
        {
            m_session = null;
            outlines.load(null, null);
            annots.load(null, null);
        }
    }
}
