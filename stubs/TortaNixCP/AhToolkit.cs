// STAND-IN for the native PDF engine TortaNixCP, which cannot be had.
// The engine's toolkit object: an unmanaged struct holding a handle to its managed state, with the
// members LanteTro calls. The PDF work is handed to PDFsharp 6.2.4, linearization to qpdf.
// This is the unlicensed evaluation copy: it reads no licence and takes no key, and any document
// of more than 3 pages that it opens or writes fails with
// EVALUATION_COPY_DOES_NOT_ALLOW_YOU_TO_USE_PDF_OVER_3PAGES.
// PDFsharp prefixes a Producer it did not write with its own name, "PDFsharp ... (Original: x)";
// reading a document back, the engine reports x.
using System;
using System.Runtime.InteropServices;
using LanteTro;

namespace TortaNixCP
{
    public unsafe struct AhToolkit
    {
        private IntPtr m_state;

        public AhToolkit()
        {
            m_state = GCHandle.ToIntPtr(GCHandle.Alloc(new Engine()));
        }

        private Engine engine
        {
            get { return (Engine)GCHandle.FromIntPtr(m_state).Target; }
        }

        /// <summary>Releases the managed state; the toolkit is unusable afterwards.</summary>
        public void mf_AhToolkit()
        {
            if (m_state == IntPtr.Zero)
                return;
            engine.closeOutline();
            GCHandle.FromIntPtr(m_state).Free();
            m_state = IntPtr.Zero;
        }

        public void getFileInfo(string input, string password, AhFileInfo* info) { engine.getFileInfo(input, password, info); }
        public void appendMergeFile(string input, string password, string param) { engine.appendMergeFile(input, password, param); }
        public void clearMergeFile() { engine.clearMergeFile(); }
        public void mergeFile(string output, AhFileInfo* setInfo) { engine.mergeFile(output, setInfo); }
        public void changeInformation(string input, string password, string output, AhFileInfo* setInfo) { engine.changeInformation(input, password, output, setInfo); }
        public bool addEncryptDictionaryData(string name, AhStringObject* strings) { return engine.addEncryptDictionaryData(name, strings); }
        public void addPDFWaterMark(string input, string password, string water, string waterPassword, string output, AhWaterMarkInfo* waterInfo, AhFileInfo* setInfo)
        {
            engine.addPDFWaterMark(input, password, water, waterPassword, output, waterInfo, setInfo);
        }

        public void inputOutline(string input, string password) { engine.inputOutline(input, password); }
        public void outputOutline(string output, AhFileInfo* setInfo) { engine.outputOutline(output, setInfo); }
        public void closeOutline() { engine.closeOutline(); }
        public int getOutlineMaxpage() { return engine.session().doc.PageCount; }
        public int getOutlineRotate(int page) { return engine.page(page).Rotate; }
        public void getOutlinePaperSize(int page, float* width, float* height)
        {
            var box = engine.page(page).MediaBox;
            *width = (float)box.Width;
            *height = (float)box.Height;
        }

        public bool enumOutline(int parentIndex, AhOutlineInfo* info) { return engine.outlines.enumerate(parentIndex, info); }
        public bool nextOutline(AhOutlineInfo* info) { return engine.outlines.next(info); }
        public bool addOutline(AhOutlineInfo* info) { return engine.outlines.add(info); }
        public bool insertOutline(int index, AhOutlineInfo* info) { return engine.outlines.place(index, 0, info); }
        public bool appendOutline(int index, AhOutlineInfo* info) { return engine.outlines.place(index, 1, info); }
        public bool modifyOutline(AhOutlineInfo* info) { return engine.outlines.modify(info); }
        public bool deleteOutline(int index) { return engine.outlines.delete(index); }

        public bool enumAnnot(int page, AhAnnotInfo* info) { return engine.annots.enumerate(page, info); }
        public bool nextAnnot(AhAnnotInfo* info) { return engine.annots.next(info); }
        public bool createAnnot(int page, AhAnnotInfo* info) { return engine.annots.create(page, info); }
        public bool modifyAnnot(int page, AhAnnotInfo* info) { return engine.annots.modify(page, info); }
        public bool deleteAnnot(int page, AhAnnotInfo* info) { return engine.annots.delete(page, info); }
        public bool deleteAllAnnots(int page) { return engine.annots.deleteAll(page); }
    }
}
