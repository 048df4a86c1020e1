/*
 * Wraps one LanteTro.AhToolkit instance behind the ElnoRo IAhToolkit API for PDF merging, metadata
 * changes, outline and annotation editing, and watermarking. Every call forwards its arguments to
 * the matching LanteTro method, unwrapping ElnoRo info objects into the LanteTro objects they
 * hold. A LanteTro.AhToolException is rethrown as an ElnoRo.AhToolException built from the same
 * error code. Several members take no input document (PageNumber, the paper-size and rotate
 * queries, the Next and Add outline and annotation calls, MergeFile, CloseOutline), so they act on
 * state that earlier calls left inside the wrapped toolkit on this same instance. Most inputs come
 * in four overloads: a file path or Stream, with a string password or a byte array plus length.
 */
namespace ElnoRo {
    using LanteTro;
    using System.IO;

    /// <summary>
    /// The wrapped toolkit is created in the constructor and released through Dispose; no other
    /// member replaces or releases it.
    /// </summary>
    public class AhToolkit : IAhToolkit {
        /// <summary>
        /// The single toolkit that every member delegates to; because it is shared by all calls,
        /// state set up by one call stays visible to the next.
        /// </summary>
        private LanteTro.AhToolkit mcToolkit;

        public AhToolkit() {
            mcToolkit = new LanteTro.AhToolkit();
        }

        /// <summary>
        /// Passes disposal straight through without the try/catch used elsewhere, so a
        /// LanteTro.AhToolException raised here reaches the caller unconverted.
        /// </summary>
        public void Dispose() {
            mcToolkit.Dispose();
        }

        /// <summary>
        /// Takes no document argument; the count comes from the wrapped toolkit's outline max-page
        /// query, so it depends on which document that toolkit currently holds.
        /// </summary>
        public int PageNumber {
            get {
                try {
                    return mcToolkit.getOutlineMaxpage();
                }
                catch (LanteTro.AhToolException ex) {
                    throw new AhToolException(ex.getErrorCode());
                }
            }
        }

        /// <summary>
        /// getInfo is unwrapped before the call, so a null getInfo throws NullReferenceException
        /// here, outside the translation to AhToolException; the same holds for every info argument
        /// in this class.
        /// </summary>
        public void GetFileInfo(string inputPdf, string inputPass, AhFileInfo getInfo) {
            try {
                mcToolkit.getFileInfo(inputPdf, inputPass, getInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Same as the path overload but reads from inputStrem; this wrapper hands the stream over
        /// as is and neither rewinds nor closes it.
        /// </summary>
        public void GetFileInfo(Stream inputStrem, string inputPass, AhFileInfo getInfo) {
            try {
                mcToolkit.getFileInfo(inputStrem, inputPass, getInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Binary-password form: inputPass and length go through together, and length is not
        /// compared with inputPass.Length here.
        /// </summary>
        public void GetFileInfo(string inputPdf, byte[] inputPass, int length, AhFileInfo getInfo) {
            try {
                mcToolkit.getFileInfo(inputPdf, inputPass, length, getInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void GetFileInfo(Stream inputStrem, byte[] inputPass, int length, AhFileInfo getInfo) {
            try {
                mcToolkit.getFileInfo(inputStrem, inputPass, length, getInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Takes inputs but no output, while MergeFile takes an output but no inputs, so the two
        /// can only meet through the shared wrapped toolkit's state; ClearMergeFile takes neither.
        /// param is forwarded as a raw string without checks. AH_ERROR_CODE includes a code named
        /// for exceeding a maximum number of input files.
        /// </summary>
        public void AppendMergeFile(string inputPdf, string inputPass, string param) {
            try {
                mcToolkit.appendMergeFile(inputPdf, inputPass, param);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void AppendMergeFile(Stream inputStream, string inputPass, string param) {
            try {
                mcToolkit.appendMergeFile(inputStream, inputPass, param);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void AppendMergeFile(string inputPdf, byte[] inputPass, int length, string param) {
            try {
                mcToolkit.appendMergeFile(inputPdf, inputPass, length, param);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void AppendMergeFile(Stream inputStream, byte[] inputPass, int length, string param) {
            try {
                mcToolkit.appendMergeFile(inputStream, inputPass, length, param);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Has no arguments, so it can only act on state kept in the wrapped toolkit by this
        /// instance.
        /// </summary>
        public void ClearMergeFile() {
            try {
                mcToolkit.clearMergeFile();
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Only an output path and setInfo are passed, so the content merged comes from the wrapped
        /// toolkit's state rather than from arguments.
        /// </summary>
        public void MergeFile(string outputPdf, AhFileInfo setInfo) {
            try {
                mcToolkit.mergeFile(outputPdf, setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// The output stream is handed to the wrapped toolkit; this wrapper does not flush or close
        /// it.
        /// </summary>
        public void MergeFile(Stream outputStream, AhFileInfo setInfo) {
            try {
                mcToolkit.mergeFile(outputStream, setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Takes input and output together in one call, with setInfo's LanteTro object passed
        /// alongside them.
        /// </summary>
        public void ChangeInfomation(string inputPdf, string inputPass, string outputPdf, AhFileInfo setInfo) {
            try {
                mcToolkit.changeInformation(inputPdf, inputPass, outputPdf, setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void ChangeInfomation(Stream inputStream, string inputPass, Stream outputStream, AhFileInfo setInfo) {
            try {
                mcToolkit.changeInformation(inputStream, inputPass, outputStream, setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// length pairs with inputPass only; the output path needs no password.
        /// </summary>
        public void ChangeInfomation(string inputPdf, byte[] inputPass, int length, string outputPdf, AhFileInfo setInfo) {
            try {
                mcToolkit.changeInformation(inputPdf, inputPass, length, outputPdf, setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void ChangeInfomation(Stream inputStream, byte[] inputPass, int length, Stream outputStream, AhFileInfo setInfo) {
            try {
                mcToolkit.changeInformation(inputStream, inputPass, length, outputStream, setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Takes an input but no output, while the outline queries and edits below take neither, so
        /// they work on whatever this call left in the wrapped toolkit. AH_ERROR_CODE names a code
        /// for InputOutline not having been called.
        /// </summary>
        public void InputOutline(string inputPdf, string inputPass) {
            try {
                mcToolkit.inputOutline(inputPdf, inputPass);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void InputOutline(Stream inputStream, string inputPass) {
            try {
                mcToolkit.inputOutline(inputStream, inputPass);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void InputOutline(string inputPdf, byte[] inputPass, int length) {
            try {
                mcToolkit.inputOutline(inputPdf, inputPass, length);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void InputOutline(Stream inputStream, byte[] inputPass, int length) {
            try {
                mcToolkit.inputOutline(inputStream, inputPass, length);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Takes only an output and setInfo, so what it writes comes from the wrapped toolkit's
        /// state.
        /// </summary>
        public void OutputOutline(string outputPdf, AhFileInfo setInfo) {
            try {
                mcToolkit.outputOutline(outputPdf, setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void OutputOutline(Stream outputStream, AhFileInfo setInfo) {
            try {
                mcToolkit.outputOutline(outputStream, setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// No arguments; it acts only on the wrapped toolkit's state.
        /// </summary>
        public void CloseOutline() {
            try {
                mcToolkit.closeOutline();
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// page is forwarded without a range check here; AH_ERROR_CODE has an INVALID_PAGE_NUMBER
        /// code.
        /// </summary>
        public float GetPaperSizeWidth(int page) {
            try {
                return mcToolkit.getOutlinePaperSizeWidth(page);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public float GetPaperSizeHight(int page) {
            try {
                return mcToolkit.getOutlinePaperSizeHight(page);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public int GetPaperRotate(int page) {
            try {
                return mcToolkit.getOutlineRotate(page);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Takes an index while NextOutline does not, so NextOutline's position can only come from
        /// state in the wrapped toolkit or in getInfo; both must run on the same AhToolkit
        /// instance.
        /// </summary>
        public bool EnumOutline(int index, AhOutlineInfo getInfo) {
            try {
                return mcToolkit.enumOutline(index, getInfo.getAhOutlineInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public bool NextOutline(AhOutlineInfo getInfo) {
            try {
                return mcToolkit.nextOutline(getInfo.getAhOutlineInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Returns the wrapped toolkit's result unchanged; false is not turned into an exception
        /// here, so callers must check it. The same applies to every bool method below.
        /// </summary>
        public bool DeleteOutline(int index) {
            try {
                return mcToolkit.deleteOutline(index);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public bool AddOutline(AhOutlineInfo setInfo) {
            try {
                return mcToolkit.addOutline(setInfo.getAhOutlineInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Takes no index, unlike InsertOutline and AppendOutline, so the entry it changes must be
        /// identified from setInfo or the toolkit's state.
        /// </summary>
        public bool ModifyOutline(AhOutlineInfo setInfo) {
            try {
                return mcToolkit.modifyOutline(setInfo.getAhOutlineInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public bool InsertOutline(int index, AhOutlineInfo setInfo) {
            try {
                return mcToolkit.insertOutline(index, setInfo.getAhOutlineInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public bool AppendOutline(int index, AhOutlineInfo setInfo) {
            try {
                return mcToolkit.appendOutline(index, setInfo.getAhOutlineInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Annotation enumeration is per page: EnumAnnot takes the page and NextAnnot does not, so
        /// NextAnnot continues from state left by EnumAnnot.
        /// </summary>
        public bool EnumAnnot(int page, AhAnnotInfo getInfo) {
            try {
                return mcToolkit.enumAnnot(page, getInfo.getAhAnnotInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public bool NextAnnot(AhAnnotInfo getInfo) {
            try {
                return mcToolkit.nextAnnot(getInfo.getAhAnnotInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public bool CreateAnnot(int page, AhAnnotInfo setInfo) {
            try {
                return mcToolkit.createAnnot(page, setInfo.getAhAnnotInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public bool ModifyAnnot(int page, AhAnnotInfo setInfo) {
            try {
                return mcToolkit.modifyAnnot(page, setInfo.getAhAnnotInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// delInfo's LanteTro object is passed to pick which annotation on page to delete.
        /// </summary>
        public bool DeleteAnnot(int page, AhAnnotInfo delInfo) {
            try {
                return mcToolkit.deleteAnnot(page, delInfo.getAhAnnotInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public bool DeleteAllAnnots(int page) {
            try {
                return mcToolkit.deleteAllAnnots(page);
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Forwards the name and the LanteTro string object held by strobj; a null strobj throws
        /// NullReferenceException before the call.
        /// </summary>
        public bool addEncryptDictionaryData(string nameobj, AhStringObject strobj) {
            try {
                return mcToolkit.addEncryptDictionaryData(nameobj, strobj.getAhStringObject());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// inputPdf and waterPdf each take their own password. Any settings assigned to waterInfo
        /// are already inside its LanteTro object, because AhWaterMarkInfo forwards each setter
        /// immediately.
        /// </summary>
        public void AddPDFWaterMark(string inputPdf, string inputPass, string waterPdf, string waterPass, string outputPdf, AhWaterMarkInfo waterInfo, AhFileInfo setInfo) {
            try {
                mcToolkit.addPDFWaterMark(inputPdf, inputPass, waterPdf, waterPass, outputPdf, waterInfo.getAhWaterMarkInfo(), setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void AddPDFWaterMark(Stream inputStream, string inputPass, Stream waterStream, string waterPass, Stream outputStream, AhWaterMarkInfo waterInfo, AhFileInfo setInfo) {
            try {
                mcToolkit.addPDFWaterMark(inputStream, inputPass, waterStream, waterPass, outputStream, waterInfo.getAhWaterMarkInfo(), setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        /// <summary>
        /// Each password array has its own length: inputPassLength goes with inputPass and
        /// waterPassLength with waterPass, so swapping them would pair a length with the wrong
        /// array.
        /// </summary>
        public void AddPDFWaterMark(string inputPdf, byte[] inputPass, int inputPassLength, string waterPdf, byte[] waterPass, int waterPassLength, string outputPdf, AhWaterMarkInfo waterInfo, AhFileInfo setInfo) {
            try {
                mcToolkit.addPDFWaterMark(inputPdf, inputPass, inputPassLength, waterPdf, waterPass, waterPassLength, outputPdf, waterInfo.getAhWaterMarkInfo(), setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }

        public void AddPDFWaterMark(Stream inputStream, byte[] inputPass, int inputPassLength, Stream waterStream, byte[] waterPass, int waterPassLength, Stream outputStream, AhWaterMarkInfo waterInfo, AhFileInfo setInfo) {
            try {
                mcToolkit.addPDFWaterMark(inputStream, inputPass, inputPassLength, waterStream, waterPass, waterPassLength, outputStream, waterInfo.getAhWaterMarkInfo(), setInfo.getAhFileInfo());
            }
            catch (LanteTro.AhToolException ex) {
                throw new AhToolException(ex.getErrorCode());
            }
        }
    }
}
