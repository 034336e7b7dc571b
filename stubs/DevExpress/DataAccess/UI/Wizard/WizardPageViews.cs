// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Data source wizard page views the report wizard extends: the data source type gallery and the
// object binding constructor list.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.DataAccess.Native.ObjectBinding;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.DataAccess.Wizard.Services
{
    /// <summary>The kinds of data source a wizard offers.</summary>
    public class DataSourceTypes : HashSet<DataSourceType>
    {
        public DataSourceTypes() { }
        public DataSourceTypes(IEnumerable<DataSourceType> types) : base(types) { }
    }
}

namespace DevExpress.DataAccess.Native.ObjectBinding
{
    /// <summary>A constructor (or method) of the object binding wizard, with its parameters.</summary>
    public class ParametersViewInfo
    {
        public ParametersViewInfo(ParameterInfo[] data) { Data = data; }
        public ParameterInfo[] Data { get; }
    }

    public static class TypeNamesHelper
    {
        /// <summary>The type's name without its namespace.</summary>
        public static string ShortName(Type type) => type.Name;
    }
}

namespace DevExpress.DataAccess.UI.Wizard.Views
{
    /// <summary>Lists the constructors of the chosen type.</summary>
    public class ChooseObjectConstructorPageView : UserControl, DevExpress.DataAccess.Wizard.Views.IChooseObjectConstructorPageView
    {
        protected virtual string GetCtorDisplayText(ParametersViewInfo info, string defaultValue) => defaultValue;
    }

    /// <summary>A gallery of the data source kinds the wizard offers.</summary>
    public class ChooseDataSourceTypePageView : UserControl, DevExpress.DataAccess.Wizard.Views.IChooseDataSourceTypePageView
    {
        public ChooseDataSourceTypePageView() : this(new DataSourceTypes()) { }
        public ChooseDataSourceTypePageView(DataSourceTypes dataSourceTypes) { DataSourceTypes = dataSourceTypes; }
        public DataSourceTypes DataSourceTypes { get; }
        protected virtual void AddGalleryItems(IList<GalleryItem> list) { }
        protected void AddItem(IList<GalleryItem> list, string caption, DevExpress.Utils.Svg.SvgImage image, DataSourceType type)
        {
            var item = new GalleryItem { Caption = caption, Tag = type };
            item.ImageOptions.SvgImage = image;
            list.Add(item);
        }
    }
}
