/*
 * Each mapping object pairs a control name and property name with the text of its current binding
 * (Source) and an editable Destination. The two concrete classes here wrap either an XRBinding or
 * an IDataContainer. Each captures the bound data source and member as a DesignBinding and shows
 * its display name, or "(none)". Destination is computed lazily from that DesignBinding and cached
 * until the DesignBinding is replaced. CreateRepositoryItem supplies the drop-down editor used to
 * pick a new binding, and UpdateSourceBinding writes the chosen value back to the wrapped object.
 */
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using System;

namespace DevExpress.XtraReports.Design.BindingMapper {
    public abstract class BindingMapInfo {
        /// <summary>
        /// Cached display text for Destination; null means it must be rebuilt by ToDisplayName on
        /// the next read.
        /// </summary>
        string destination;

        protected IServiceProvider ServiceProvider { get; private set; }

        public string SourcePropertyName { get; set; }

        public bool IsChecked { get; set; }

        public bool IsValid { get; set; }

        public string ControlName { get; private set; }

        public string PropertyName { get; private set; }

        public string Source { get; set; }

        /// <summary>
        /// The getter fills the cache on first read. The setter is empty in this class, so
        /// assigning Destination has no effect unless a subclass overrides it; edits flow in
        /// through other members such as DesignBinding.
        /// </summary>
        public virtual string Destination {
            get {
                if(destination == null) {
                    destination = ToDisplayName();
                }
                return destination;
            }
            set {
            }
        }

        /// <summary>
        /// Subclasses call this whenever the underlying value changes, so the next Destination read
        /// recomputes instead of returning stale text.
        /// </summary>
        protected void ResetDestination() {
            destination = null;
        }

        public XRControl Control { get; set; }

        /// <summary>
        /// IsChecked always starts false; IsValid is stored as passed in, with no check here.
        /// </summary>
        public BindingMapInfo(string controlName, string propertyName, bool isValid, XRControl control, IServiceProvider serviceProvider) {
            IsChecked = false;
            ControlName = controlName;
            PropertyName = propertyName;
            ServiceProvider = serviceProvider;
            Control = control;
            IsValid = isValid;
        }

        protected abstract string ToDisplayName();

        public abstract RepositoryItem CreateRepositoryItem(Action onValueChanged);

        public abstract void UpdateSourceBinding();
    }

    public abstract class DesignBindingMapInfo : BindingMapInfo {
        DesignBinding designBinding;
        public DesignBinding DesignBinding {
            get {
                return designBinding;
            }
            // Replacing the binding clears the cached Destination so it follows the new selection.
            set {
                designBinding = value;
                ResetDestination();
            }
        }

        public DesignBindingMapInfo(string controlName, string propertyName, bool isValid, XRControl control, IServiceProvider serviceProvider) : base(controlName, propertyName, isValid, control, serviceProvider) { }

        protected override string ToDisplayName() {
            return ToDisplayName(designBinding);
        }

        /// <summary>
        /// Used both for the live Destination and for the fixed Source snapshot. A null binding, or
        /// one whose display name is empty, yields "(none)".
        /// </summary>
        protected string ToDisplayName(DesignBinding designBinding) {
            var displayName = designBinding != null ? designBinding.GetDisplayName(ServiceProvider) : string.Empty;
            return string.IsNullOrEmpty(displayName) ? "(none)" : displayName;
        }
    }

    public class XRBindingMapInfo : DesignBindingMapInfo {
        readonly XRBinding binding;

        /// <summary>
        /// The binding is dereferenced here, so it must be non-null. Source keeps the text of the
        /// binding as it was at construction, while Destination follows later DesignBinding
        /// changes.
        /// </summary>
        public XRBindingMapInfo(string controlName, string propertyName, XRBinding binding, bool isValid, XRControl control, IServiceProvider serviceProvider) : base(controlName, propertyName, isValid, control, serviceProvider) {
            this.binding = binding;
            SourcePropertyName = "DataBindings";
            DesignBinding = new DesignBinding(binding.DataSource, binding.DataMember);
            Source = ToDisplayName(DesignBinding);
        }

        /// <summary>
        /// A non-null selection reassigns the existing binding's source and member. A null
        /// selection removes the binding from its owning control, but only if the binding is still
        /// attached to one.
        /// </summary>
        public override void UpdateSourceBinding() {
            if(!DesignBinding.IsNull) {
                this.binding.Assign(DesignBinding.DataSource, DesignBinding.DataMember);
            } else {
                if(binding.Control != null)
                    binding.Control.DataBindings.Remove(binding);
            }
        }

        /// <summary>
        /// Each call builds a new tree-list picker and drop-down item; onValueChanged is handed to
        /// the drop-down, not stored here.
        /// </summary>
        public override RepositoryItem CreateRepositoryItem(Action onValueChanged) {
            var pickerEdit = new DesignTreeListBindingPicker(new TreeListPickManager(new DevExpress.Data.Browsing.DataContextOptions(true, true)));
            return new RepositoryItemDropDownEdit(ServiceProvider, pickerEdit, onValueChanged);
        }
    }

    public class DataContainerMapInfo : DesignBindingMapInfo {
        readonly IDataContainer dataContainer;

        public DataContainerMapInfo(string controlName, string propertyName, IDataContainer dataContainer, bool isValid, XRControl control, IServiceProvider serviceProvider) : base(controlName, propertyName, isValid, control, serviceProvider) {
            this.dataContainer = dataContainer;
            SourcePropertyName = "DataMember";
            // The effective data source is read rather than a raw property, so Source shows what
            // the container actually resolves to.
            DesignBinding = new DesignBinding(dataContainer.GetEffectiveDataSource(), dataContainer.DataMember);
            Source = ToDisplayName(DesignBinding);
        }

        /// <summary>
        /// Only the data member is written back; the container's data source is left unchanged even
        /// if the picked DesignBinding carries a different one.
        /// </summary>
        public override void UpdateSourceBinding() {
            dataContainer.DataMember = DesignBinding.DataMember;
        }

        public override RepositoryItem CreateRepositoryItem(Action onValueChanged) {
            return new RepositoryItemDropDownEdit(ServiceProvider, new TreeListPicker(), onValueChanged);
        }
    }
}
