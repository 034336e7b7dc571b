// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The symbology a bar code control draws and the factory that makes its generator.
namespace DevExpress.XtraPrinting.BarCode.Native
{
    public enum BarCodeSymbology
    {
        Code11, Code128, Code39, Code39Extended, Code93, Code93Extended, CodeMSI, DataBar, DataMatrix, DataMatrixGS1, EAN128, EAN13, EAN8,
        ITF14, Industrial2of5, IntelligentMail, IntelligentMailPackage, Interleaved2of5, Matrix2of5, PDF417, Pharmacode, PostNet, QRCode,
        UPCA, UPCE0, UPCE1, UPCSupplemental2, UPCSupplemental5
    }

    /// <summary>Draws bar codes of one symbology; the stand-in keeps only which one.</summary>
    public class BarCodeGeneratorBase
    {
        public BarCodeGeneratorBase(BarCodeSymbology symbologyCode) { SymbologyCode = symbologyCode; }
        public BarCodeSymbology SymbologyCode { get; }
        /// <summary>Draws the bar code of the data into the bounds; the stand-in draws no bars.</summary>
        public virtual void DrawContent(DevExpress.XtraPrinting.IGraphics graphics, System.Drawing.RectangleF bounds, IBarCodeData data) { }
    }

    public static class BarCodeGeneratorFactory
    {
        public static BarCodeGeneratorBase Create(BarCodeSymbology symbology) => new BarCodeGeneratorBase(symbology);
    }
}
