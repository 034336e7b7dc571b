// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Hides a member from the property grid and the designers' browsers.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DXBrowsableAttribute : Attribute
    {
        public DXBrowsableAttribute(bool browsable) { Browsable = browsable; }
        public bool Browsable { get; }
    }
}

namespace DevExpress.Utils.About
{
    public enum ProductKind { DXperienceReporting }

    public class ProductStringInfo
    {
        public ProductStringInfo(string productName) { ProductName = productName; }
        public string ProductName { get; }
    }

    public static class AboutHelper
    {
        /// <summary>Shows the product's name in a message box.</summary>
        public static void Show(ProductKind kind, ProductStringInfo info) => MessageBox.Show(info.ProductName);
    }
}
