/*
 * Collects watermark settings for AhToolkit.AddPDFWaterMark by forwarding each write-only property
 * straight into a LanteTro.AhWaterMarkInfo. getAhWaterMarkInfo later hands over that same object.
 * The LanteTro setters for margins and tiling pattern size take several values at once, so the
 * class keeps its own copy of each of those values and resends the whole group on every change.
 */
namespace ElnoRo {
    using LanteTro;

    public class AhWaterMarkInfo : IAhWaterMarkInfo {
        /// <summary>
        /// Created once in the constructor and never replaced, so the reference returned by
        /// getAhWaterMarkInfo reflects every setter, including ones called after it was fetched.
        /// </summary>
        private LanteTro.AhWaterMarkInfo mcWaterMarkInfo;
        /// <summary>
        /// Cached because setMargin needs all four sides; they start at 0, so setting one side
        /// sends zeros for the sides not yet set.
        /// </summary>
        private float mcMarginLeft;
        private float mcMarginBottom;
        private float mcMarginRight;
        private float mcMarginTop;
        private float mcTilingPatternSizeWidth;
        private float mcTilingPatternSizeHeight;

        /// <summary>
        /// The cached values start at 0, but nothing is sent to the LanteTro object here, so its
        /// margins and tiling size stay at its own defaults until one of those setters runs.
        /// </summary>
        public AhWaterMarkInfo() {
            mcWaterMarkInfo = new LanteTro.AhWaterMarkInfo();
            mcMarginLeft = mcMarginBottom = mcMarginRight = mcMarginTop = 0.0f;
            mcTilingPatternSizeWidth = mcTilingPatternSizeHeight = 0.0f;
        }

        public LanteTro.AhWaterMarkInfo getAhWaterMarkInfo() {
            return mcWaterMarkInfo;
        }

        /// <summary>
        /// The enum casts here convert by numeric value, so each ElnoRo member maps to the LanteTro
        /// member with the same number, whatever its name.
        /// </summary>
        public WATERMARK_PAGE_TYPE OutputPageType {
            set {
                mcWaterMarkInfo.setOutputPageType((LanteTro.WATERMARK_PAGE_TYPE)value);
            }
        }

        public WATERMARK_BLOCK_TYPE BlockType {
            set {
                mcWaterMarkInfo.setBlockType((LanteTro.WATERMARK_BLOCK_TYPE)value);
            }
        }

        public WATERMARK_ORDER_TYPE OrderType {
            set {
                mcWaterMarkInfo.setOrderType((LanteTro.WATERMARK_ORDER_TYPE)value);
            }
        }

        public bool NotInFirstPage {
            set {
                mcWaterMarkInfo.setNotInFirstPage(value);
            }
        }

        public bool NotInLastPage {
            set {
                mcWaterMarkInfo.setNotInLastPage(value);
            }
        }

        public string OutputPageNo {
            set {
                mcWaterMarkInfo.setOutputPageNo(value);
            }
        }

        /// <summary>
        /// Example: MarginLeft = 10 and then MarginTop = 5 sends setMargin(10, 0, 0, 0) and then
        /// setMargin(10, 0, 0, 5).
        /// </summary>
        public float MarginLeft {
            set {
                mcMarginLeft = value;
                mcWaterMarkInfo.setMargin(mcMarginLeft, mcMarginBottom, mcMarginRight, mcMarginTop);
            }
        }

        public float MarginBottom {
            set {
                mcMarginBottom = value;
                mcWaterMarkInfo.setMargin(mcMarginLeft, mcMarginBottom, mcMarginRight, mcMarginTop);
            }
        }

        public float MarginRight {
            set {
                mcMarginRight = value;
                mcWaterMarkInfo.setMargin(mcMarginLeft, mcMarginBottom, mcMarginRight, mcMarginTop);
            }
        }

        public float MarginTop {
            set {
                mcMarginTop = value;
                mcWaterMarkInfo.setMargin(mcMarginLeft, mcMarginBottom, mcMarginRight, mcMarginTop);
            }
        }

        public int Scale {
            set {
                mcWaterMarkInfo.setScale(value);
            }
        }

        public float Transparence {
            set {
                mcWaterMarkInfo.setTransparence(value);
            }
        }

        public bool Tiling {
            set {
                mcWaterMarkInfo.setTiling(value);
            }
        }

        /// <summary>
        /// Same pattern as the margins: setting width 100 before any height sends (100, 0), and
        /// that pair stands until the height is set.
        /// </summary>
        public float TilingPatternSizeWidth {
            set {
                mcTilingPatternSizeWidth = value;
                mcWaterMarkInfo.setTilingPatternSize(mcTilingPatternSizeWidth, mcTilingPatternSizeHeight);
            }
        }

        public float TilingPatternSizeHeight {
            set {
                mcTilingPatternSizeHeight = value;
                mcWaterMarkInfo.setTilingPatternSize(mcTilingPatternSizeWidth, mcTilingPatternSizeHeight);
            }
        }

        public bool ViewWaterMark {
            set {
                mcWaterMarkInfo.setViewWaterMark(value);
            }
        }

        public bool PrintWaterMark {
            set {
                mcWaterMarkInfo.setPrintWaterMark(value);
            }
        }
    }
}
