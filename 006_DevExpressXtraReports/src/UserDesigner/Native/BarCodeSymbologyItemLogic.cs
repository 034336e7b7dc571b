/*
 * Builds a ribbon gallery for choosing a bar code symbology, with one item per entry in a fixed
 * symbology list and a preview image rendered for each. FillItems adds the items and tags each
 * with its symbology, then calls FillImages, which renders the previews into a static array in the
 * same order as that list. The custom-draw handler finds each item's image by looking up its tag's
 * position in the list, so the list, the array and the items must stay aligned. Dispose detaches
 * both handlers, disposes the cached images and resets the array to null.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Drawing;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting.BarCode.Native;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.BarCode;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraBars.Ribbon.Gallery;
    using System.Windows.Forms;
    class BarCodeSymbologyItemLogic : GalleryItemLogic {
        /// <summary>
        /// Bar code settings shared by every preview. FillImages changes only Text before each
        /// render, so text hiding, auto module, padding, centering and the transparent background
        /// apply to all symbologies.
        /// </summary>
        static BarCodeBrick barCodeData = new BarCodeBrick {
            ShowText = false,
            AutoModule = true,
            Padding = new PaddingInfo(5, 5, 0, 0),
            Alignment = TextAlignment.MiddleCenter,
            BackColor = Color.Transparent
        };
        /// <summary>
        /// Sets the order of gallery items and of the images array. GetImageBySymbology finds an
        /// image by a symbology's position here, so every symbology shown in the gallery must
        /// appear in this list, and only once, because Array.IndexOf returns the first match.
        /// </summary>
        static BarCodeSymbology[] orderedSymbologies = new BarCodeSymbology[] { BarCodeSymbology.UPCSupplemental2, BarCodeSymbology.UPCA, BarCodeSymbology.Code11,
            BarCodeSymbology.QRCode,
            BarCodeSymbology.DataMatrixGS1,
            BarCodeSymbology.DataMatrix,
            BarCodeSymbology.Code39Extended,
            BarCodeSymbology.Code93,
            BarCodeSymbology.Code93Extended,
            BarCodeSymbology.Code128,
            BarCodeSymbology.EAN8,
            BarCodeSymbology.Pharmacode,
            BarCodeSymbology.Industrial2of5,
            BarCodeSymbology.CodeMSI,
            BarCodeSymbology.Interleaved2of5,
            BarCodeSymbology.Code39,
            BarCodeSymbology.PDF417,
            BarCodeSymbology.ITF14,
            BarCodeSymbology.DataBar,
            BarCodeSymbology.PostNet,
            BarCodeSymbology.UPCE1,
            BarCodeSymbology.Matrix2of5,
            BarCodeSymbology.UPCSupplemental5,
            BarCodeSymbology.UPCE0,
            BarCodeSymbology.EAN128,
            BarCodeSymbology.EAN13,
            BarCodeSymbology.IntelligentMail,
            BarCodeSymbology.IntelligentMailPackage};
        /// <summary>
        /// Sample text for every symbology that has no entry in specialData.
        /// </summary>
        static string commonData = "01";
        /// <summary>
        /// Sample texts for the two Intelligent Mail symbologies, used in place of commonData.
        /// </summary>
        static Dictionary<BarCodeSymbology, string> specialData = new Dictionary<BarCodeSymbology, string> {
            { BarCodeSymbology.IntelligentMail, "01012345012345012345" },
            { BarCodeSymbology.IntelligentMailPackage, "911234567890123456789" }
        };
        /// <summary>
        /// GraphicsUnit.Document is 1/300 inch, so 1.392 inch becomes 417.6 units; FillImages uses
        /// it as the render height for IntelligentMailPackage.
        /// </summary>
        static float intelligentMailPackageMinDocHeight = GraphicsUnitConverter.Convert(1.392f, GraphicsUnit.Inch, GraphicsUnit.Document);
        /// <summary>
        /// Static, so one cache serves all instances: FillImages fills it, and any instance's
        /// Dispose releases it and sets it to null.
        /// </summary>
        static Image[] images;

        /// <summary>
        /// Renders one preview per symbology into images at the index that symbology has in
        /// orderedSymbologies.
        /// </summary>
        static void FillImages(Size size) {
            images = new Image[orderedSymbologies.Length];
            // Scales the gallery cell size from 96 dpi to the 300 dpi used for the bitmaps, so a
            // 64x32 cell becomes 200x100 pixels.
            Size actualSize = GraphicsUnitConverter.Convert(size, 96, 300);
            for(int i = 0; i < orderedSymbologies.Length; i++) {
                BarCodeSymbology symbology = orderedSymbologies[i];
                // Text must be set before each render because barCodeData is shared across the
                // loop.
                barCodeData.Text = specialData.ContainsKey(symbology) ? specialData[symbology] : commonData;
                BarCodeGeneratorBase generator = BarCodeGeneratorFactory.Create(symbology);
                // IntelligentMailPackage is drawn at its minimum height into a larger bitmap
                // first, then scaled down into a bitmap the size of the cell.
                if(symbology == BarCodeSymbology.IntelligentMailPackage) {
                    Bitmap bitmap = new Bitmap(actualSize.Width, actualSize.Height);
                    bitmap.SetResolution(300, 300);
                    using(Graphics graphics = Graphics.FromImage(bitmap)) {
                        // Keeps the cell's aspect ratio at a height of 417.6: for a 200x100 cell
                        // that gives 835.2 x 417.6, and the padding is then removed at 300 dpi and
                        // the result rounded up.
                        Size packageSize = Size.Ceiling(barCodeData.Padding.Deflate(new SizeF(actualSize.Width * intelligentMailPackageMinDocHeight / actualSize.Height,
                            intelligentMailPackageMinDocHeight), 300));
                        // The full-height render is stretched into the cell rectangle, and the
                        // intermediate image is disposed once it is copied.
                        using(Image packageImage = DrawBarCode(packageSize, generator, barCodeData))
                            graphics.DrawImage(packageImage, new Rectangle(Point.Empty, actualSize));
                    }
                    images[i] = bitmap;
                }
                else {
                    images[i] = DrawBarCode(actualSize, generator, barCodeData);
                }
            }
        }
        /// <summary>
        /// Creates a 300 dpi bitmap of the given size and has the generator draw across its whole
        /// area, using a GdiGraphics wrapper tied to a temporary printing system. The caller owns
        /// the returned bitmap.
        /// </summary>
        static Image DrawBarCode(Size size, BarCodeGeneratorBase generator, IBarCodeData barCodeData) {
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            bmp.SetResolution(300, 300);
            using(PrintingSystemBase ps = new PrintingSystemBase()) {
                using(GdiGraphics graphics = new GdiGraphics(System.Drawing.Graphics.FromImage(bmp), ps)) {
                    generator.DrawContent(graphics, new System.Drawing.RectangleF(Point.Empty, size), barCodeData);
                }
                return bmp;
            }
        }
        static Image GetImageBySymbology(BarCodeSymbology symbology) {
            return images[Array.IndexOf(orderedSymbologies, symbology)];
        }
        /// <summary>
        /// Attaches the item-drawing and drop-down handlers; Dispose removes the same two.
        /// </summary>
        public BarCodeSymbologyItemLogic(CommandGalleryBarItem galleryBarItem) : base(galleryBarItem) {
            GalleryBarItem.GalleryCustomDrawItemImage += new GalleryItemCustomDrawEventHandler(GalleryBarItem_GalleryCustomDrawItemImage);
            GalleryBarItem.GalleryInitDropDownGallery += new InplaceGalleryEventHandler(OnInitDropDownGallery);
        }
        void OnInitDropDownGallery(object sender, InplaceGalleryEventArgs e) {
            // Shows the drop-down gallery in four rows.
            e.PopupGallery.RowCount = 4;
        }
        /// <summary>
        /// Draws the cached preview unscaled at the item's top-left corner. Setting Handled stops
        /// the default image drawing. The item's Tag must be a BarCodeSymbology.
        /// </summary>
        void GalleryBarItem_GalleryCustomDrawItemImage(object sender, GalleryItemCustomDrawEventArgs e) {
            e.Cache.Graphics.DrawImage(GetImageBySymbology((BarCodeSymbology)e.Item.Tag), e.Bounds.Location);
            e.Handled = true;
        }
        /// <summary>
        /// Builds a single group with one item per symbology, in list order, with its display name
        /// as caption and tooltip.
        /// </summary>
        protected override void FillItems() {
            var gallery = GalleryBarItem.Gallery;
            gallery.Groups.Add(new GalleryItemGroup());
            foreach(BarCodeSymbology symbology in orderedSymbologies) {
                string displayValue = XtraPrinting.Native.DisplayTypeNameHelper.GetDisplayTypeName(symbology);
                var item = new GalleryItem { Caption = displayValue, Tag = symbology, SuperTip = CreateToolTip(displayValue) };
                gallery.Groups[0].Items.Add(item);
            }
            // Images are rendered after the items, at the gallery's current ImageSize.
            FillImages(gallery.ImageSize);
        }
        /// <summary>
        /// The value is the symbology code, the same type as the item tags.
        /// </summary>
        protected override object GetValueFromComponent(object component) {
            return ((XRBarCode)component).Symbology.SymbologyCode;
        }
        /// <summary>
        /// A null property name means any property may have changed.
        /// </summary>
        protected override bool RefreshOnComponentChanged(object component, string propertyName) {
            return component is XRBarCode && (propertyName == null || propertyName == "Symbology");
        }
        /// <summary>
        /// Removing freshly created delegates works because delegate equality compares target and
        /// method. The images are static, so this clears the cache for every instance.
        /// </summary>
        public override void Dispose() {
            GalleryBarItem.GalleryInitDropDownGallery -= new InplaceGalleryEventHandler(OnInitDropDownGallery);
            GalleryBarItem.GalleryCustomDrawItemImage -= new GalleryItemCustomDrawEventHandler(GalleryBarItem_GalleryCustomDrawItemImage);
            if(images != null) {
                foreach(Image image in images) {
                    image.Dispose();
                }
                images = null;
            }
            base.Dispose();
        }
    }
}
