// STAND-IN for the native PDF engine TortaNixCP, which cannot be had.
// Annotations of the outline session: text, rubber stamp, file attachment and link. A record
// filled by enumAnnot, nextAnnot or createAnnot carries a handle naming its annotation.
using System;
using System.Collections.Generic;
using System.Linq;
using LanteTro;
using static LanteTro.ANNOT_TYPE;
using static LanteTro.LINK_ANNOT_TYPE;
using static LanteTro.LINK_HIGHLIGHT_MODE_TYPE;
using static LanteTro.LINKED_NEW_WINDOW_TYPE;
using static LanteTro.WINAPP_LAUNCH_INFO_TYPE;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace TortaNixCP
{
    internal sealed unsafe class Annots
    {
        static readonly string[] Subtypes = { null, "/Link", "/Text", "/Stamp", "/FileAttachment" };
        static readonly string[] BorderStyles = { null, "/S", "/D", "/B", "/I", "/U" };
        static readonly string[] Highlights = { "/N", "/I", "/O", "/P" };
        static readonly string[] FileKeys = { "/F", "/Mac", "/DOS", "/Unix" };
        static readonly string[] ViewStyles = { "/XYZ", "/Fit", "/FitH", "/FitV", "/FitR", "/FitB", "/FitBH", "/FitBV" };

        readonly Engine m_engine;
        readonly Dictionary<int, PdfDictionary> m_byHandle = new();
        readonly Dictionary<PdfDictionary, int> m_handles = new();
        PdfDocument m_doc;
        int m_next = 1, m_walkPage, m_walkPosition;

        public Annots(Engine engine)
        {
            m_engine = engine;
        }

        /// <summary>Forgets the handles; given the document doc was copied from, keeps them.</summary>
        public void load(PdfDocument doc, PdfDocument copiedFrom)
        {
            var old = new Dictionary<PdfDictionary, int>(m_handles);
            m_byHandle.Clear();
            m_handles.Clear();
            m_doc = doc;
            m_walkPage = 0;
            if (copiedFrom == null)
                return;
            for (int p = 1; p <= doc.PageCount; p++)
            {
                var now = annotations(doc.Pages[p - 1]);
                var before = annotations(copiedFrom.Pages[p - 1]);
                for (int i = 0; i < now.Count && i < before.Count; i++)
                    if (old.TryGetValue(before[i], out int handle))
                        remember(now[i], handle);
            }
        }

        void remember(PdfDictionary annot, int handle)
        {
            m_byHandle[handle] = annot;
            m_handles[annot] = handle;
        }

        static PdfArray annotArray(PdfPage page)
        {
            PdfArray array = page.Elements.GetArray("/Annots");
            if (array == null)
                page.Elements["/Annots"] = array = new PdfArray(page.Owner);
            return array;
        }

        /// <summary>The page's annotations of the four types, in page order.</summary>
        static List<PdfDictionary> annotations(PdfPage page)
        {
            return annotArray(page).Elements.Select(e => (e is PdfReference r ? r.Value : e) as PdfDictionary)
                .Where(d => d != null && Array.IndexOf(Subtypes, d.Elements.GetName("/Subtype")) > 0).ToList();
        }

        public bool enumerate(int page, AhAnnotInfo* info)
        {
            m_engine.page(page);
            m_walkPage = page;
            m_walkPosition = 0;
            return fillCurrent(info);
        }

        public bool next(AhAnnotInfo* info)
        {
            m_engine.session();
            m_walkPosition++;
            return m_walkPage > 0 && fillCurrent(info);
        }

        bool fillCurrent(AhAnnotInfo* info)
        {
            var list = annotations(m_engine.page(m_walkPage));
            if (m_walkPosition >= list.Count)
                return false;
            PdfDictionary annot = list[m_walkPosition];
            if (!m_handles.TryGetValue(annot, out int handle))
                remember(annot, handle = m_next++);
            fill(annot, info);
            info->handle = handle;
            return true;
        }

        public bool create(int page, AhAnnotInfo* info)
        {
            PdfPage target = m_engine.page(page);
            if (info->annotType < (int)ANNOT_LINK || info->annotType > (int)ANNOT_FATTACH)
                return false;
            PdfDictionary annot = build(target, info);
            annotArray(target).Elements.Add(annot.Reference);
            remember(annot, info->handle = m_next++);
            return true;
        }

        public bool modify(int page, AhAnnotInfo* info)
        {
            PdfPage target = m_engine.page(page);
            if (!m_byHandle.TryGetValue(info->handle, out PdfDictionary old) || info->annotType < (int)ANNOT_LINK || info->annotType > (int)ANNOT_FATTACH)
                return false;
            PdfArray array = annotArray(target);
            int at = array.Elements.IndexOf(old.Reference);
            if (at < 0)
                return false;
            removePopup(array, old);
            at = array.Elements.IndexOf(old.Reference);
            PdfDictionary annot = build(target, info);
            array.Elements[at] = annot.Reference;
            m_handles.Remove(old);
            remember(annot, info->handle);
            return true;
        }

        public bool delete(int page, AhAnnotInfo* info)
        {
            PdfPage target = m_engine.page(page);
            if (!m_byHandle.TryGetValue(info->handle, out PdfDictionary annot))
                return false;
            PdfArray array = annotArray(target);
            if (array.Elements.IndexOf(annot.Reference) < 0)
                return false;
            removePopup(array, annot);
            array.Elements.Remove(annot.Reference);
            m_byHandle.Remove(info->handle);
            m_handles.Remove(annot);
            return true;
        }

        public bool deleteAll(int page)
        {
            PdfPage target = m_engine.page(page);
            PdfArray array = annotArray(target);
            foreach (PdfDictionary annot in annotations(target))
                if (m_handles.Remove(annot, out int handle))
                    m_byHandle.Remove(handle);
            array.Elements.Clear();
            return true;
        }

        static void removePopup(PdfArray array, PdfDictionary annot)
        {
            if (annot.Elements.GetReference("/Popup") is PdfReference popup)
                array.Elements.Remove(popup);
        }

        // ---------------------------------------------------------------- reading

        void fill(PdfDictionary a, AhAnnotInfo* info)
        {
            byte* keepData = info->fileData;
            info->annotType = Array.IndexOf(Subtypes, a.Elements.GetName("/Subtype"));
            floats(a.Elements.GetArray("/Rect"), info->rect, 4);
            floats(a.Elements.GetArray("/C"), info->color, 3);
            Native.set(ref info->contents, text(a, "/Contents"));
            Engine.readDate(text(a, "/M"), &info->commDate);
            info->flag = a.Elements.GetInteger("/F");
            PdfDictionary border = a.Elements.GetDictionary("/BS");
            info->borderStyle = border == null ? 0 : Math.Max(1, Array.IndexOf(BorderStyles, border.Elements.GetName("/S")));
            info->borderWidth = border == null || !border.Elements.ContainsKey("/W") ? (border == null ? 0 : 1) : (float)number(border.Elements["/W"]);
            PdfArray dash = border?.Elements.GetArray("/D");
            info->patternCnt = Math.Min(256, dash?.Elements.Count ?? 0);
            floats(dash, info->pattern, info->patternCnt);

            Native.set(ref info->markUpText, text(a, "/T"));
            Native.set(ref info->markUpSubj, text(a, "/Subj"));
            Engine.readDate(text(a, "/CreationDate"), &info->markUpDate);
            info->markUpCA = a.Elements.ContainsKey("/CA") ? (float)number(a.Elements["/CA"]) : 1;
            PdfDictionary popup = a.Elements.GetDictionary("/Popup");
            floats(popup?.Elements.GetArray("/Rect"), info->popUp, 4);
            info->popUpOpen = popup?.Elements.GetBoolean("/Open") == true ? 1 : 0;
            string icon = a.Elements.GetName("/Name").TrimStart('/');
            Native.set(ref info->textIcon, info->annotType == (int)ANNOT_TEXTA ? icon : "");
            Native.set(ref info->stampIcon, info->annotType == (int)ANNOT_RSTAMP ? icon : "");
            Native.set(ref info->attachIcon, info->annotType == (int)ANNOT_FATTACH ? icon : "");
            PdfDictionary spec = info->annotType == (int)ANNOT_FATTACH ? a.Elements.GetDictionary("/FS") : null;
            readNames(spec, &info->attachName0);
            byte[] data = spec?.Elements.GetDictionary("/EF")?.Elements.GetDictionary("/F")?.Stream?.UnfilteredValue;
            NativeFree(keepData);
            info->fileData = null;
            info->fileDataLen = 0;
            if (data != null)
            {
                info->fileData = (byte*)System.Runtime.InteropServices.NativeMemory.Alloc((nuint)Math.Max(1, data.Length));
                data.CopyTo(new Span<byte>(info->fileData, data.Length));
                info->fileDataLen = data.Length;
            }

            PdfDictionary action = a.Elements.GetDictionary("/A");
            string kind = action?.Elements.GetName("/S");
            info->linkType = (int)(kind switch { "/GoToR" => LINK_ANNOT_LOCAL, "/Launch" => LINK_ANNOT_LAUNCH, "/URI" => LINK_ANNOT_OTHER, _ => LINK_ANNOT_INFILE });
            info->highlight = a.Elements.ContainsKey("/H") ? Math.Max(0, Array.IndexOf(Highlights, a.Elements.GetName("/H"))) : (int)LINK_HIGHLIGHT_MODE_INVERT;
            PdfItem dest = kind == null ? a.Elements["/Dest"] : action.Elements["/D"];
            readDestination(dest is PdfReference dr ? dr.Value : dest, info);
            readNames(kind == "/GoToR" ? fileSpec(action) : null, &info->linkedName0);
            readNames(kind == "/Launch" ? fileSpec(action) : null, &info->launchName0);
            info->newWindow = (int)(action == null || !action.Elements.ContainsKey("/NewWindow") ? LINKED_NEW_WINDOW_NONE
                : action.Elements.GetBoolean("/NewWindow") ? LINKED_NEW_WINDOW_TRUE : LINKED_NEW_WINDOW_FALSE);
            PdfDictionary win = kind == "/Launch" ? action.Elements.GetDictionary("/Win") : null;
            Native.set(ref info->winAppPath, win == null ? "" : text(win, "/F"));
            Native.set(ref info->winAppDir, win == null ? "" : text(win, "/D"));
            Native.set(ref info->winAppParam, win == null ? "" : text(win, "/P"));
            info->winAppType = (int)(win != null && text(win, "/O") == "print" ? WINAPP_LAUNCH_INFO_PRINT : WINAPP_LAUNCH_INFO_OPEN);
            Native.set(ref info->webURI, kind == "/URI" ? text(action, "/URI") : "");
        }

        static void NativeFree(byte* data)
        {
            // fileData is owned by the C record, which allocates with malloc; NativeMemory uses malloc too.
            System.Runtime.InteropServices.NativeMemory.Free(data);
        }

        static PdfDictionary fileSpec(PdfDictionary action)
        {
            PdfItem spec = action.Elements["/F"];
            if (spec is PdfReference r)
                spec = r.Value;
            if (spec is PdfString s)
            {
                var dict = new PdfDictionary();
                dict.Elements["/F"] = s;
                return dict;
            }
            return spec as PdfDictionary;
        }

        /// <summary>Reads the four file names of a file specification into consecutive slots.</summary>
        static void readNames(PdfDictionary spec, char** names)
        {
            for (int i = 0; i < 4; i++)
                Native.set(ref names[i], spec == null ? "" : text(spec, FileKeys[i]));
        }

        void readDestination(PdfItem dest, AhAnnotInfo* info)
        {
            info->linkPage = 0;
            info->viewStyle = 0;
            for (int i = 0; i < 4; i++)
            {
                info->viewParam[i] = 0;
                info->viewNull[i] = 1;
            }
            if (dest is not PdfArray array || array.Elements.Count < 2)
                return;
            PdfItem target = array.Elements[0];
            info->linkPage = target is PdfInteger remote ? remote.Value + 1
                : Engine.pageNumber(m_doc, (target as PdfReference)?.Value);
            info->viewStyle = Array.IndexOf(ViewStyles, array.Elements.GetName(1)) + 1;
            for (int i = 0; i + 2 < array.Elements.Count && i < 4; i++)
            {
                PdfItem value = array.Elements[i + 2];
                info->viewNull[i] = value is PdfNull || value is PdfNullObject ? 1 : 0;
                info->viewParam[i] = info->viewNull[i] != 0 ? 0 : (float)number(value);
            }
        }

        static string text(PdfDictionary d, string key)
        {
            PdfItem item = d.Elements[key] is PdfReference r ? r.Value : d.Elements[key];
            return item is PdfString s ? s.Value : item is PdfStringObject o ? o.Value : "";
        }

        static double number(PdfItem item)
        {
            return item switch { PdfInteger i => i.Value, PdfReal r => r.Value, PdfReference r => number(r.Value), _ => 0 };
        }

        static void floats(PdfArray array, float* into, int count)
        {
            for (int i = 0; i < count; i++)
                into[i] = array != null && i < array.Elements.Count ? (float)number(array.Elements[i]) : 0;
        }

        // ---------------------------------------------------------------- writing

        PdfDictionary build(PdfPage page, AhAnnotInfo* info)
        {
            var a = new PdfDictionary(m_doc);
            m_doc.Internals.AddObject(a);
            a.Elements.SetName("/Type", "/Annot");
            a.Elements.SetName("/Subtype", Subtypes[info->annotType]);
            a.Elements["/Rect"] = array(info->rect, 4);
            a.Elements["/P"] = page.Reference;
            a.Elements["/C"] = array(info->color, 3);
            setText(a, "/Contents", info->contents);
            setText(a, "/M", Engine.dateString(&info->commDate));
            a.Elements.SetInteger("/F", info->flag);
            if (info->borderStyle > 0 && info->borderStyle < BorderStyles.Length)
            {
                var border = new PdfDictionary(m_doc);
                border.Elements.SetName("/S", BorderStyles[info->borderStyle]);
                border.Elements.SetReal("/W", info->borderWidth);
                if (info->patternCnt > 0)
                    border.Elements["/D"] = array(info->pattern, info->patternCnt);
                a.Elements["/BS"] = border;
            }
            if (info->annotType == (int)ANNOT_LINK)
            {
                buildLink(a, info);
                return a;
            }
            setText(a, "/T", info->markUpText);
            setText(a, "/Subj", info->markUpSubj);
            setText(a, "/CreationDate", Engine.dateString(&info->markUpDate));
            a.Elements.SetReal("/CA", info->markUpCA);
            char* icon = info->annotType == (int)ANNOT_TEXTA ? info->textIcon : info->annotType == (int)ANNOT_RSTAMP ? info->stampIcon : info->attachIcon;
            if (icon != null && *icon != '\0')
                a.Elements.SetName("/Name", "/" + Native.str(icon));
            if (info->popUp[2] != info->popUp[0] && info->popUp[3] != info->popUp[1])
            {
                var popup = new PdfDictionary(m_doc);
                m_doc.Internals.AddObject(popup);
                popup.Elements.SetName("/Type", "/Annot");
                popup.Elements.SetName("/Subtype", "/Popup");
                popup.Elements["/Rect"] = array(info->popUp, 4);
                popup.Elements.SetBoolean("/Open", info->popUpOpen != 0);
                popup.Elements["/Parent"] = a.Reference;
                a.Elements["/Popup"] = popup.Reference;
                annotArray(page).Elements.Add(popup.Reference);
            }
            if (info->annotType == (int)ANNOT_FATTACH)
            {
                PdfDictionary spec = names(&info->attachName0);
                var file = new PdfDictionary(m_doc);
                file.Elements.SetName("/Type", "/EmbeddedFile");
                file.CreateStream(info->fileData == null ? Array.Empty<byte>() : new Span<byte>(info->fileData, info->fileDataLen).ToArray());
                m_doc.Internals.AddObject(file);
                var embedded = new PdfDictionary(m_doc);
                embedded.Elements["/F"] = file.Reference;
                spec.Elements["/EF"] = embedded;
                a.Elements["/FS"] = spec;
            }
            return a;
        }

        void buildLink(PdfDictionary a, AhAnnotInfo* info)
        {
            a.Elements.SetName("/H", Highlights[Math.Clamp(info->highlight, 0, 3)]);
            var action = new PdfDictionary(m_doc);
            action.Elements.SetName("/Type", "/Action");
            switch ((LINK_ANNOT_TYPE)info->linkType)
            {
                case LINK_ANNOT_INFILE:
                    if (info->linkPage < 1 || info->linkPage > m_doc.PageCount)
                        throw Engine.fail(AH_ERROR_CODE.INVALID_PAGE_NUMBER);
                    action.Elements.SetName("/S", "/GoTo");
                    action.Elements["/D"] = destination(m_doc.Pages[info->linkPage - 1].Reference, info);
                    break;
                case LINK_ANNOT_LOCAL:
                    action.Elements.SetName("/S", "/GoToR");
                    action.Elements["/F"] = names(&info->linkedName0);
                    action.Elements["/D"] = destination(new PdfInteger(Math.Max(0, info->linkPage - 1)), info);
                    break;
                case LINK_ANNOT_LAUNCH:
                    action.Elements.SetName("/S", "/Launch");
                    action.Elements["/F"] = names(&info->launchName0);
                    var win = new PdfDictionary(m_doc);
                    setText(win, "/F", info->winAppPath);
                    setText(win, "/D", info->winAppDir);
                    win.Elements.SetString("/O", info->winAppType == (int)WINAPP_LAUNCH_INFO_PRINT ? "print" : "open");
                    setText(win, "/P", info->winAppParam);
                    action.Elements["/Win"] = win;
                    break;
                default:
                    action.Elements.SetName("/S", "/URI");
                    setText(action, "/URI", info->webURI);
                    break;
            }
            if ((LINK_ANNOT_TYPE)info->linkType is LINK_ANNOT_LOCAL or LINK_ANNOT_LAUNCH && info->newWindow > (int)LINKED_NEW_WINDOW_NONE)
                action.Elements.SetBoolean("/NewWindow", info->newWindow == (int)LINKED_NEW_WINDOW_TRUE);
            a.Elements["/A"] = action;
        }

        PdfArray destination(PdfItem page, AhAnnotInfo* info)
        {
            int[] counts = { 3, 0, 1, 1, 4, 0, 1, 1 };
            int style = info->viewStyle >= 1 && info->viewStyle <= 8 ? info->viewStyle - 1 : 1;
            var dest = new PdfArray(m_doc, page, new PdfName(ViewStyles[style]));
            for (int i = 0; i < counts[style]; i++)
                dest.Elements.Add(info->viewNull[i] != 0 ? PdfNull.Value : new PdfReal(info->viewParam[i]));
            return dest;
        }

        /// <summary>A file specification with a name under the key of each file system code set.</summary>
        PdfDictionary names(char** slots)
        {
            var spec = new PdfDictionary(m_doc);
            spec.Elements.SetName("/Type", "/Filespec");
            for (int i = 0; i < 4; i++)
                setText(spec, FileKeys[i], slots[i]);
            return spec;
        }

        static void setText(PdfDictionary d, string key, char* value)
        {
            setText(d, key, Native.str(value));
        }

        static void setText(PdfDictionary d, string key, string value)
        {
            if (!string.IsNullOrEmpty(value))
                d.Elements.SetString(key, value);
        }

        PdfArray array(float* values, int count)
        {
            var result = new PdfArray(m_doc);
            for (int i = 0; i < count; i++)
                result.Elements.Add(new PdfReal(values[i]));
            return result;
        }
    }
}
