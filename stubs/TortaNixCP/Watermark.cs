// STAND-IN for the native PDF engine TortaNixCP, which cannot be had.
// Watermarks: the first page of the watermark PDF becomes a form XObject that is drawn on the
// chosen pages, with its opacity in an ExtGState and its visibility in an optional content group.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using LanteTro;
using static LanteTro.WATERMARK_BLOCK_TYPE;
using static LanteTro.WATERMARK_ORDER_TYPE;
using static LanteTro.WATERMARK_PAGE_TYPE;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace TortaNixCP
{
    internal sealed unsafe partial class Engine
    {
        public void addPDFWaterMark(string input, string password, string water, string waterPassword, string output,
            AhWaterMarkInfo* w, AhFileInfo* setInfo)
        {
            PdfDocument doc = open(input, password, PdfDocumentOpenMode.Modify).doc;
            PdfDocument mark = open(water, waterPassword, PdfDocumentOpenMode.Import).doc;
            int count = doc.PageCount;
            IEnumerable<int> pages = (WATERMARK_PAGE_TYPE)w->outputPageType switch
            {
                WATERMARK_PAGE_FIRST => new[] { 1 },
                WATERMARK_PAGE_LAST => new[] { count },
                WATERMARK_PAGE_ODD => Enumerable.Range(1, count).Where(p => p % 2 == 1),
                WATERMARK_PAGE_EVEN => Enumerable.Range(1, count).Where(p => p % 2 == 0),
                WATERMARK_PAGE_CUSTOM => pageList(Native.str(w->outputPageNo), count, AH_ERROR_CODE.INVALID_PARAMETER_VALUE),
                _ => Enumerable.Range(1, count),
            };
            pages = pages.Where(p => !(w->notInFirst != 0 && p == 1) && !(w->notInLast != 0 && p == count)).Distinct();

            PdfDictionary form = importForm(doc, mark.Pages[0], out double formWidth, out double formHeight);
            form.Elements["/OC"] = optionalContent(doc, w->view != 0, w->print != 0).Reference;
            var state = new PdfDictionary(doc);
            double alpha = Math.Clamp(1.0 - w->transparence, 0.0, 1.0);
            state.Elements.SetName("/Type", "/ExtGState");
            state.Elements.SetReal("/CA", alpha);
            state.Elements.SetReal("/ca", alpha);
            doc.Internals.AddObject(state);

            double scale = w->scale / 100.0, width = formWidth * scale, height = formHeight * scale;
            foreach (int number in pages)
            {
                PdfPage page = doc.Pages[number - 1];
                PdfRectangle box = page.MediaBox;
                int rotate = (page.Rotate % 360 + 360) % 360;
                // Places are worked out on the page as it is shown; (a b c d e f) takes them to the page's own space.
                var (a, b, c, d, e, f) = rotate switch
                {
                    90 => (0, 1, -1, 0, box.X2, box.Y1),
                    180 => (-1, 0, 0, -1, box.X2, box.Y2),
                    270 => (0, -1, 1, 0, box.X1, box.Y2),
                    _ => (1, 0, 0, 1, box.X1, box.Y1),
                };
                bool upright = rotate % 180 == 0;
                double left = w->margin[0], bottom = w->margin[1];
                double right = (upright ? box.Width : box.Height) - w->margin[2], top = (upright ? box.Height : box.Width) - w->margin[3];
                var places = new List<(double x, double y)>();
                if (w->tiling != 0)
                {
                    double cellWidth = w->tileWidth > 0 ? w->tileWidth : width, cellHeight = w->tileHeight > 0 ? w->tileHeight : height;
                    for (double y = top - cellHeight; y > bottom - cellHeight; y -= cellHeight)
                        for (double x = left; x < right; x += cellWidth)
                            places.Add((x, y));
                }
                else
                    places.Add(((WATERMARK_BLOCK_TYPE)w->blockType switch
                    {
                        WATERMARK_BLOCK_RIGHT_TOP or WATERMARK_BLOCK_RIGHT_BOTTOM => right - width,
                        WATERMARK_BLOCK_CENTER => (left + right - width) / 2,
                        _ => left,
                    },
                    (WATERMARK_BLOCK_TYPE)w->blockType switch
                    {
                        WATERMARK_BLOCK_LEFT_BOTTOM or WATERMARK_BLOCK_RIGHT_BOTTOM => bottom,
                        WATERMARK_BLOCK_CENTER => (bottom + top - height) / 2,
                        _ => top - height,
                    }));

                PdfDictionary resources = page.Resources;
                string formName = "/TNWaterMark", stateName = "/TNWaterMarkGS";
                subDictionary(doc, resources, "/XObject").Elements[formName] = form.Reference;
                subDictionary(doc, resources, "/ExtGState").Elements[stateName] = state.Reference;
                var content = new StringBuilder();
                foreach (var (x, y) in places)
                    content.Append(string.Format(CultureInfo.InvariantCulture, "q {0} gs {1:0.####} {2:0.####} {3:0.####} {4:0.####} {5:0.####} {6:0.####} cm {7} Do Q\n",
                        stateName, scale * a, scale * b, scale * c, scale * d, a * x + c * y + e, b * x + d * y + f, formName));
                if (w->orderType == (int)WATERMARK_ORDER_BACK)
                    page.Contents.PrependContent().CreateStream(Encoding.ASCII.GetBytes(content.ToString()));
                else
                {
                    page.Contents.PrependContent().CreateStream(Encoding.ASCII.GetBytes("q\n"));
                    page.Contents.AppendContent().CreateStream(Encoding.ASCII.GetBytes("Q\n" + content));
                }
            }
            save(doc, output, setInfo);
        }

        static PdfDictionary subDictionary(PdfDocument doc, PdfDictionary parent, string key)
        {
            PdfDictionary child = parent.Elements.GetDictionary(key);
            if (child == null)
                parent.Elements[key] = child = new PdfDictionary(doc);
            return child;
        }

        /// <summary>
        /// Imports a page of another document into doc as a form XObject whose box is the page's
        /// MediaBox, moved to the origin.
        /// </summary>
        static PdfDictionary importForm(PdfDocument doc, PdfPage source, out double width, out double height)
        {
            PdfPage imported = doc.AddPage(source);
            doc.Pages.Remove(imported);
            doc.Internals.RemoveObject(imported);
            PdfRectangle box = imported.MediaBox;
            width = box.Width;
            height = box.Height;
            var bytes = new List<byte>();
            foreach (PdfContent part in imported.Contents)
            {
                bytes.AddRange(part.Stream.UnfilteredValue);
                bytes.Add((byte)'\n');
                if (part.Reference != null)
                    doc.Internals.RemoveObject(part);
            }
            var form = new PdfDictionary(doc);
            form.Elements.SetName("/Type", "/XObject");
            form.Elements.SetName("/Subtype", "/Form");
            form.Elements["/BBox"] = new PdfArray(doc, new PdfReal(0), new PdfReal(0), new PdfReal(width), new PdfReal(height));
            form.Elements["/Matrix"] = new PdfArray(doc, new PdfReal(1), new PdfReal(0), new PdfReal(0), new PdfReal(1), new PdfReal(-box.X1), new PdfReal(-box.Y1));
            form.Elements["/Resources"] = imported.Elements["/Resources"] ?? new PdfDictionary(doc);
            // As a transparency group the form is painted as one object, so the opacity set
            // around it holds whatever its own content sets.
            var group = new PdfDictionary(doc);
            group.Elements.SetName("/Type", "/Group");
            group.Elements.SetName("/S", "/Transparency");
            form.Elements["/Group"] = group;
            form.CreateStream(bytes.ToArray());
            doc.Internals.AddObject(form);
            return form;
        }

        /// <summary>An optional content group shown on screen and in print as view and print say.</summary>
        static PdfDictionary optionalContent(PdfDocument doc, bool view, bool print)
        {
            var group = new PdfDictionary(doc);
            group.Elements.SetName("/Type", "/OCG");
            group.Elements.SetString("/Name", "Watermark");
            var usage = new PdfDictionary(doc);
            var viewState = new PdfDictionary(doc);
            viewState.Elements.SetName("/ViewState", view ? "/ON" : "/OFF");
            var printState = new PdfDictionary(doc);
            printState.Elements.SetName("/PrintState", print ? "/ON" : "/OFF");
            usage.Elements["/View"] = viewState;
            usage.Elements["/Print"] = printState;
            group.Elements["/Usage"] = usage;
            doc.Internals.AddObject(group);

            PdfDictionary catalog = doc.Internals.Catalog;
            PdfDictionary properties = subDictionary(doc, catalog, "/OCProperties");
            PdfArray groups = properties.Elements.GetArray("/OCGs");
            if (groups == null)
                properties.Elements["/OCGs"] = groups = new PdfArray(doc);
            groups.Elements.Add(group.Reference);
            PdfDictionary defaults = subDictionary(doc, properties, "/D");
            PdfArray auto = defaults.Elements.GetArray("/AS");
            if (auto == null)
                defaults.Elements["/AS"] = auto = new PdfArray(doc);
            foreach (string usageEvent in new[] { "/View", "/Print" })
            {
                var entry = new PdfDictionary(doc);
                entry.Elements.SetName("/Event", usageEvent);
                entry.Elements["/OCGs"] = new PdfArray(doc, group.Reference);
                entry.Elements["/Category"] = new PdfArray(doc, new PdfName(usageEvent));
                auto.Elements.Add(entry);
            }
            if (!view)
            {
                PdfArray off = defaults.Elements.GetArray("/OFF");
                if (off == null)
                    defaults.Elements["/OFF"] = off = new PdfArray(doc);
                off.Elements.Add(group.Reference);
            }
            return group;
        }
    }
}
