// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Favorite properties: per component type, the property names the property grid shows first; the set
// is kept in memory for the session, and a dialog edits it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraReports.FavoriteProperties
{
    /// <summary>The favorite property names of each component type, by type name.</summary>
    public class DescriptionSet
    {
        private readonly Dictionary<string, string[]> properties = new Dictionary<string, string[]>();
        public void SetProperties(string typeName, string[] names) => properties[typeName] = names;
        public bool TryGetProperties(string typeName, out string[] names) => properties.TryGetValue(typeName, out names);
    }

    /// <summary>Where favorite properties are kept; the stand-in keeps the last saved set for the session.</summary>
    public class FavoritePropertyExtension
    {
        private DescriptionSet saved;

        public static FavoritePropertyExtension Instance { get; } = new FavoritePropertyExtension();

        public bool TryLoadProperties(ref DescriptionSet descriptions)
        {
            if (saved == null) return false;
            descriptions = saved;
            return true;
        }

        public void SaveProperties(DescriptionSet descriptions) => saved = descriptions;

        /// <summary>The type favorites are kept under for a component's type: the type itself when it is a component.</summary>
        public Type FindComponentType(Type type) => typeof(IComponent).IsAssignableFrom(type) ? type : null;
    }

    /// <summary>The properties of one component type, with which of them are favorites.</summary>
    public class PropertyPresenter
    {
        private readonly HashSet<string> favorites;

        public PropertyPresenter(Type componentType, PropertyDescriptorCollection properties, string[] favoriteProperties)
        {
            ComponentType = componentType;
            Properties = properties.Cast<PropertyDescriptor>().Where(p => p.IsBrowsable).Select(p => p.Name).ToArray();
            favorites = new HashSet<string>(favoriteProperties ?? new string[0]);
        }

        public Type ComponentType { get; }
        public string[] Properties { get; }
        public bool IsFavorite(string name) => favorites.Contains(name);
        public void SetFavorite(string name, bool favorite) { if (favorite) favorites.Add(name); else favorites.Remove(name); }
        /// <summary>The favorite property names (true) or the others (false), in the type's order.</summary>
        public string[] GetProperties(bool favorite) => Properties.Where(p => favorites.Contains(p) == favorite).ToArray();
    }

    /// <summary>The dialog that edits favorite properties: component types on the left, their properties to check on the right.</summary>
    public class FavoritePropertyEditorForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly CheckedListBox propertyList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private PropertyPresenter[] editValue = new PropertyPresenter[0];
        private bool filling;

        public FavoritePropertyEditorForm(IServiceProvider serviceProvider)
        {
            TreeList = new TreeList { Dock = DockStyle.Left, Width = 200 };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(propertyList);
            Controls.Add(TreeList);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(560, 420);
            propertyList.ItemCheck += (s, e) =>
            {
                if (filling) return;
                string name = (string)propertyList.Items[e.Index];
                foreach (var presenter in editValue) presenter.SetFavorite(name, e.NewValue == CheckState.Checked);
            };
        }

        public TreeList TreeList { get; }

        /// <summary>The presenters of the selected component types; their common properties are listed.</summary>
        public PropertyPresenter[] EditValue
        {
            get => editValue;
            set
            {
                editValue = value ?? new PropertyPresenter[0];
                filling = true;
                propertyList.Items.Clear();
                var names = editValue.Length == 0 ? new string[0] : editValue.Skip(1).Aggregate((IEnumerable<string>)editValue[0].Properties, (a, p) => a.Intersect(p.Properties));
                foreach (var name in names) propertyList.Items.Add(name, editValue.All(p => p.IsFavorite(name)));
                filling = false;
            }
        }
    }
}

namespace DevExpress.XtraReports.Design
{
    /// <summary>The property grid's favorite properties of a component.</summary>
    public interface IFavoritePropertyService
    {
        string[] GetProperties(object component);
        void Reset();
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>The toolbox group and place of a report control.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class XRToolboxSubcategoryAttribute : Attribute
    {
        public XRToolboxSubcategoryAttribute(int subcategory, int position) { Subcategory = subcategory; Position = position; }
        public int Subcategory { get; }
        public int Position { get; }
    }

    public partial class Band
    {
        private static readonly Type[] bandOrder =
        {
            typeof(TopMarginBand), typeof(ReportHeaderBand), typeof(PageHeaderBand), typeof(GroupHeaderBand), typeof(DetailBand),
            typeof(DetailReportBand), typeof(GroupFooterBand), typeof(ReportFooterBand), typeof(PageFooterBand), typeof(BottomMarginBand),
        };

        /// <summary>The place of a band type in a report, top to bottom (from 1; other bands after these).</summary>
        public static int GetWeightByType(Type type)
        {
            int index = Array.FindIndex(bandOrder, t => t.IsAssignableFrom(type));
            return index < 0 ? bandOrder.Length + 1 : index + 1;
        }
    }
}
