// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The report designer's ribbon pages, page categories, groups and button groups.
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraReports.UserDesigner
{
    public class XRRibbonPage : RibbonPage
    {
        /// <summary>The page's part of the name of its caption string.</summary>
        public virtual string GetPageTextSuffix() => GetType().Name;
    }

    /// <summary>A page shown for the selected kind of control.</summary>
    public class XRRibbonContextPage : XRRibbonPage { }
    public class XRHtmlRibbonPage : XRRibbonPage { }
    public class XRPageRibbonPage : XRRibbonPage { }
    public class XRChartDesignContextRibbonPage : XRRibbonContextPage { }

    public class XRRibbonPageCategory : RibbonPageCategory
    {
        /// <summary>The category's part of the name of its caption string.</summary>
        public virtual string GetPageCategoryTextSuffix() => GetType().Name;
        /// <summary>Whether the category shows while components of the type are selected; the base category shows for none.</summary>
        public virtual bool GetCategoryVisibility(System.Type selectedComponentType) => false;
    }

    public class XRToolboxPageCategory : XRRibbonPageCategory { }
    public class XRViewRibbonPage : XRRibbonPage { }
    public class XRScriptsRibbonPage : XRRibbonPage { }
    public class XRLayoutRibbonPage : XRRibbonPage { }
    public class XRLabelTextContextRibbonPage : XRRibbonContextPage { }
    public class XRCharacterCombDesignContextRibbonPage : XRRibbonContextPage { }
    public class XRTableDesignContextRibbonPage : XRRibbonContextPage { }
    public class XRPivotGridDesignContextRibbonPage : XRRibbonContextPage { }
    public class XRBarcodeDesignContextRibbonPage : XRRibbonContextPage { }
    public class XRGaugeDesignContextRibbonPage : XRRibbonContextPage { }
    public class XRSparklineDesignContextRibbonPage : XRRibbonContextPage { }
    public class XRShapeDesignContextRibbonPage : XRRibbonContextPage { }
    public class XRTableRibbonPageCategory : XRRibbonPageCategory { }
    public class XRSparklineRibbonPageCategory : XRRibbonPageCategory { }
    public class XRShapeRibbonPageCategory : XRRibbonPageCategory { }
    public class XRPivotGridRibbonPageCategory : XRRibbonPageCategory { }
    public class XRLabelRibbonPageCategory : XRRibbonPageCategory { }
    public class XRGaugeRibbonPageCategory : XRRibbonPageCategory { }
    public class XRChartRibbonPageCategory : XRRibbonPageCategory { }
    public class XRCharacterCombRibbonPageCategory : XRRibbonPageCategory { }
    public class XRBarCodeRibbonPageCategory : XRRibbonPageCategory { }

    /// <summary>A group of the designer's ribbon, of a known kind.</summary>
    public class XRDesignRibbonPageGroup : RibbonPageGroup
    {
        public XRDesignRibbonPageGroupKind Kind { get => Tag is XRDesignRibbonPageGroupKind k ? k : default(XRDesignRibbonPageGroupKind); set => Tag = value; }
    }

    public class XRDesignBarButtonGroup : DevExpress.XtraBars.BarButtonGroup { }

    /// <summary>The designer's Home page.</summary>
    public class XRHomeRibbonPage : XRRibbonPage { }

    /// <summary>The report designer's page (the one that holds the design commands).</summary>
    public class XRDesignRibbonPage : XRRibbonPage { }

    /// <summary>The page that shows the toolbox items.</summary>
    public class XRToolboxRibbonPage : XRRibbonPage { }
}
