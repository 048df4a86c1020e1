// STAND-IN for the native PDF engine TortaNixCP, which cannot be had.
// Bookmarks of the outline session. Each item gets a CurrentIndex that stays while the session
// lasts; 0 is the root.
using System;
using System.Collections.Generic;
using LanteTro;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace TortaNixCP
{
    internal sealed unsafe class Outlines
    {
        readonly Engine m_engine;
        readonly Dictionary<int, PdfOutline> m_items = new();
        readonly Dictionary<PdfOutline, int> m_indexes = new();
        readonly Dictionary<int, int> m_parents = new();
        PdfDocument m_doc;
        int m_next;
        PdfOutlineCollection m_walk;   // the children being enumerated
        int m_walkParent, m_walkPosition;

        public Outlines(Engine engine)
        {
            m_engine = engine;
        }

        /// <summary>
        /// Indexes the outline tree of doc. Given the document it was copied from, each item keeps
        /// the index of its twin there.
        /// </summary>
        public void load(PdfDocument doc, PdfDocument copiedFrom)
        {
            var old = new Dictionary<PdfOutline, int>(m_indexes);
            m_items.Clear();
            m_indexes.Clear();
            m_parents.Clear();
            m_walk = null;
            m_doc = doc;
            if (copiedFrom == null)
                m_next = 1;
            if (doc != null && root(false) != null)
                index(doc.Outlines, copiedFrom?.Outlines, 0, old);
        }

        void index(PdfOutlineCollection items, PdfOutlineCollection twins, int parent, Dictionary<PdfOutline, int> old)
        {
            for (int i = 0; i < items.Count; i++)
            {
                int number = twins != null ? old[twins[i]] : m_next++;
                m_items[number] = items[i];
                m_indexes[items[i]] = number;
                m_parents[number] = parent;
                index(items[i].Outlines, twins?[i].Outlines, number, old);
            }
        }

        /// <summary>
        /// The outline root; PDFsharp creates one when it is asked for it, so it is asked only when
        /// the document has one or an item is to be added.
        /// </summary>
        PdfOutlineCollection root(bool create)
        {
            return create || m_doc.Internals.Catalog.Elements.ContainsKey("/Outlines") ? m_doc.Outlines : null;
        }

        PdfOutlineCollection children(int index, bool create = false)
        {
            m_engine.session();
            if (index == 0)
                return root(create);
            return m_items.TryGetValue(index, out PdfOutline item) ? item.Outlines : null;
        }

        public bool enumerate(int parentIndex, AhOutlineInfo* info)
        {
            m_walk = children(parentIndex);
            m_walkParent = parentIndex;
            m_walkPosition = 0;
            return fillCurrent(info);
        }

        public bool next(AhOutlineInfo* info)
        {
            m_engine.session();
            m_walkPosition++;
            return fillCurrent(info);
        }

        bool fillCurrent(AhOutlineInfo* info)
        {
            if (m_walk == null || m_walkPosition >= m_walk.Count)
                return false;
            fill(m_walk[m_walkPosition], info);
            return true;
        }

        void fill(PdfOutline item, AhOutlineInfo* info)
        {
            int index = m_indexes[item];
            Native.set(ref info->title, item.Title);
            info->currentIndex = index;
            info->parentIndex = m_parents[index];
            info->hasChildren = item.Outlines.Count > 0 ? 1 : 0;
            info->expand = isOpen(item) ? 1 : 0;
            info->fontType = (int)item.Style;
            info->color[0] = (float)(item.TextColor.R / 255.0);
            info->color[1] = (float)(item.TextColor.G / 255.0);
            info->color[2] = (float)(item.TextColor.B / 255.0);
            info->currentPage = item.DestinationPage == null ? 0 : Engine.pageNumber(m_doc, item.DestinationPage);
            info->viewStyle = item.DestinationPage == null ? 0 : (int)item.PageDestinationType + 1;
            double?[] values = viewParams(item);
            for (int i = 0; i < 4; i++)
            {
                info->viewParam[i] = (float)(values[i] ?? 0);
                info->viewNull[i] = values[i] == null ? 1 : 0;
            }
        }

        /// <summary>
        /// The destination's parameters in ViewParam order: XYZ left, top, zoom; FITH and FITBH
        /// top; FITV and FITBV left; FITR left, bottom, right, top.
        /// </summary>
        static double?[] viewParams(PdfOutline item)
        {
            return item.PageDestinationType switch
            {
                PdfPageDestinationType.Xyz => new[] { item.Left, item.Top, item.Zoom, null },
                PdfPageDestinationType.FitH or PdfPageDestinationType.FitBH => new[] { item.Top, null, null, null },
                PdfPageDestinationType.FitV or PdfPageDestinationType.FitBV => new[] { item.Left, null, null, null },
                PdfPageDestinationType.FitR => new double?[] { item.Left, item.Bottom, item.Right, item.Top },
                _ => new double?[4],
            };
        }

        /// <summary>Writes the record's fields into item; false when its page is out of range.</summary>
        bool write(PdfOutline item, AhOutlineInfo* info)
        {
            if (info->currentPage < 0 || info->currentPage > m_doc.PageCount)
                return false;
            item.Title = Native.str(info->title);
            item.Opened = info->expand != 0;
            item.Elements.SetInteger("/Count", info->expand != 0 ? 1 : -1);
            item.Style = (PdfOutlineStyle)(info->fontType & 3);
            item.TextColor = XColor.FromArgb((int)Math.Round(info->color[0] * 255), (int)Math.Round(info->color[1] * 255), (int)Math.Round(info->color[2] * 255));
            item.DestinationPage = info->currentPage > 0 ? m_doc.Pages[info->currentPage - 1] : null;
            item.PageDestinationType = info->viewStyle > 0 ? (PdfPageDestinationType)(info->viewStyle - 1) : PdfPageDestinationType.Fit;
            double? value(int i) => info->viewNull[i] != 0 ? null : info->viewParam[i];
            item.Left = item.Top = item.Zoom = null;
            switch (item.PageDestinationType)
            {
                case PdfPageDestinationType.Xyz: item.Left = value(0); item.Top = value(1); item.Zoom = value(2); break;
                case PdfPageDestinationType.FitH: case PdfPageDestinationType.FitBH: item.Top = value(0); break;
                case PdfPageDestinationType.FitV: case PdfPageDestinationType.FitBV: item.Left = value(0); break;
                case PdfPageDestinationType.FitR:
                    item.Left = value(0); item.Bottom = value(1) ?? 0; item.Right = value(2) ?? 0; item.Top = value(3); break;
            }
            return true;
        }

        bool insert(PdfOutlineCollection into, int position, int parent, AhOutlineInfo* info)
        {
            var item = new PdfOutline();
            if (!write(item, info))
                return false;
            if (position == into.Count)
                into.Add(item);
            else
                into.Insert(position, item);
            int index = m_next++;
            m_items[index] = item;
            m_indexes[item] = index;
            m_parents[index] = parent;
            info->currentIndex = index;
            info->parentIndex = parent;
            return true;
        }

        public bool add(AhOutlineInfo* info)
        {
            PdfOutlineCollection into = children(info->parentIndex, true);
            return into != null && insert(into, into.Count, info->parentIndex, info);
        }

        /// <summary>Puts the record before (after 0) or after (after 1) the item index.</summary>
        public bool place(int index, int after, AhOutlineInfo* info)
        {
            if (children(index) == null || index == 0)
                return false;
            int parent = m_parents[index];
            PdfOutlineCollection into = children(parent);
            return insert(into, into.IndexOf(m_items[index]) + after, parent, info);
        }

        public bool modify(AhOutlineInfo* info)
        {
            m_engine.session();
            if (!m_items.TryGetValue(info->currentIndex, out PdfOutline item) || !write(item, info))
                return false;
            info->parentIndex = m_parents[info->currentIndex];
            return true;
        }

        public bool delete(int index)
        {
            m_engine.session();
            if (index == 0 || !m_items.TryGetValue(index, out PdfOutline item))
                return false;
            children(m_parents[index]).Remove(item);
            forget(item);
            m_walk = null;
            return true;
        }

        /// <summary>
        /// PDFsharp neither reads nor writes whether an item is open, so the engine keeps it in
        /// the sign of /Count, as PDF does.
        /// </summary>
        static bool isOpen(PdfOutline item)
        {
            return item.Elements.GetInteger("/Count") > 0;
        }

        /// <summary>
        /// Sets each item's /Count before a document is written: the number of visible
        /// descendants of an open item, minus the number of children of a closed one.
        /// </summary>
        public static int fixCounts(PdfOutlineCollection items)
        {
            int visible = 0;
            foreach (PdfOutline item in items)
            {
                int below = fixCounts(item.Outlines);
                if (item.Outlines.Count == 0)
                    item.Elements.Remove("/Count");
                else
                    item.Elements.SetInteger("/Count", isOpen(item) ? below : -item.Outlines.Count);
                visible += 1 + (isOpen(item) ? below : 0);
            }
            return visible;
        }

        void forget(PdfOutline item)
        {
            foreach (PdfOutline child in item.Outlines)
                forget(child);
            int index = m_indexes[item];
            m_indexes.Remove(item);
            m_items.Remove(index);
            m_parents.Remove(index);
        }
    }
}
