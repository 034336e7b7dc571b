// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer's strings. The stand-in carries no translations: a string is its identifier's name.
namespace DevExpress.XtraReports.Localization
{
    public enum ReportStringId
    {
        EditorsMsg_ModifiedBandType_Pattern_Many,
        EditorsMsg_ModifiedBandType_Pattern_Single,
        EditorsMsg_ModifiedBandType_Caption,
        UD_Expression,
        UD_ExprEditor_DataBinding,
        UD_SmartTag_FormatString,
        UD_SmartTag_RtfBinding,
        UD_SmartTag_RtfExpression,
        UD_SmartTag_HtmlBinding,
        UD_SmartTag_HtmlExpression,
        Ext_AddGalleryFolder,
        Ext_AddToReport,
        Ext_AddToStyleSheet,
        Ext_ApplyLayoutToReport,
        Ext_Copy,
        Ext_Cut,
        Ext_Delete,
        Ext_Load,
        Ext_Paste,
        Ext_Rename,
        Ext_Save,
        UD_AutoPlaceholderText,
        UD_PrintableComponentContainerText,
        UD_DragDrop_Replace_Message,
        UD_DialogAppName,
        DesignStatus_Width,
        DesignStatus_Height,
        UD_DataBindings,
        TabAppearance,
        TabBehavior,
        TabData,
        TabDesign,
        TabLayout,
        TabOther,
        Msg_LoadReportError,
        Msg_ExceptionCaption,
        Msg_XtraReports,
        RestrictedLoadingMessage,
        PartiallyRestrictedLoadingMessage,
        CatAppearance,
        CatVisibility,
        UD_InplaceMailMergeBinding,
        UD_DataBinding,
        UD_InplaceExpressionBinding,
        UD_FormatString,
        UD_Running,
        UD_Func,
        UD_RptBand,
        UD_SubBandDetail,
        UD_SubBandDetailReport1,
        UD_CodeComponentName,
        SecurityCaption,
        Designer_Ribbon_Zoom_Caption,
        Menu_FileNewReportDescription,
        Menu_FileNewReportWizardDescription,
        Menu_FileSaveAsDescription,
        Menu_FileSaveDescription,
        UD_ToolboxSelectCursorItem,
        Ex_PageSetup,
        Ex_MorePaperSizes,
        StyleSheet_NoStyles,
        StyleSheet_EditStyles,
        UD_ReportPreviewPage_WaitMessage,
        UD_ExistingDataSources,
        UD_AddNewDataSources,
        ExpressionValidation_ConditionExpression,
        PropertyGridData_Fields,
        ExpressionEditor_Category_ReportItems,
        ExpressionEditor_Category_Values,
        UD_PropertyGridCategoryAppearance,
        UD_PropertyGridCategoryAccessibility,
        UD_PropertyGridCategoryForeground,
        UD_PropertyGridCategoryData,
        UD_PropertyGridCategoryBehavior,
        UD_PropertyGridTab_Appearance,
        UD_PropertyGridTab_Data,
        UD_PropertyGridTab_Behavior,
        UD_PropertyGridTab_Miscellaneous,
        UD_PropertyGridTab_Properties,
        UD_PropertyGridTab_FavoriteProperties,
        UD_PropertyGridEmptyFavoritePropertiesText,
        UD_PropertyGridTooltipFavoriteProperties,
        UD_MenuItemBindingExpression,
        ReportWizardCanNotLoadScheme,
        ExtenderCaptionInfo,
        RPConfirmUnsafeEntityAction,
        MSG_VSR_Warning,
        GalleryNewContainer,
    }

    public class ReportLocalizerBase
    {
        public string GetLocalizedString(ReportStringId id) => id.ToString();
    }

    public static class ReportLocalizer
    {
        /// <summary>
        /// Unlike DevExpress, whose localizer returns display text for each identifier from its
        /// resources or the active localizer, this stub returns the enum member's name. Captions,
        /// categories and messages therefore show identifiers such as TabData.
        /// </summary>
        public static string GetString(ReportStringId id) => id.ToString();
        /// <summary>The localizer of the designer's own (untranslated) strings.</summary>
        public static ReportLocalizerBase Default { get; } = new ReportLocalizerBase();
    }

    public static class ReportStringIdExtensions
    {
        public static string GetString(this ReportStringId id) => ReportLocalizer.GetString(id);
    }
}
