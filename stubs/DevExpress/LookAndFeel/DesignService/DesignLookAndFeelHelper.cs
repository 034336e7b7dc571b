// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.LookAndFeel.DesignService
{
    public static class DesignLookAndFeelHelper
    {
        /// <summary>The look and feel the designer host offers as a service, else the default one.</summary>
        public static UserLookAndFeel GetLookAndFeel(IServiceProvider provider) =>
            provider?.GetService(typeof(UserLookAndFeel)) as UserLookAndFeel ?? UserLookAndFeel.Default;

        /// <summary>Makes the designer's look and feel the form's parent look and feel.</summary>
        public static void SetParentLookAndFeel(DevExpress.XtraEditors.XtraForm form, IServiceProvider provider) =>
            form.LookAndFeel.ParentLookAndFeel = GetLookAndFeel(provider);
    }

    public static class LookAndFeelProviderHelper
    {
        public static void SetParentLookAndFeel(DevExpress.XtraEditors.XtraForm form, IServiceProvider provider) =>
            DesignLookAndFeelHelper.SetParentLookAndFeel(form, provider);
    }
}
