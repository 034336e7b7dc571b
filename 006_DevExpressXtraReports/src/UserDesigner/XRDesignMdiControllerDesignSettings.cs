/*
 * Holds designer-wide settings for the MDI controller and turns their tri-state DefaultBoolean
 * values into plain booleans. Each Actual property and each IServiceProvider overload goes through
 * a static resolver that takes a settings object, so callers holding only a service provider get
 * the same answer as the settings instance itself. When no settings object is found, the resolvers
 * treat the value as Default, which falls back to a global WindowsFormsSettings choice.
 * DockingViewStyle is the only setting here that raises a change event.
 */
namespace DevExpress.XtraReports.UserDesigner {
	using System;
	using System.ComponentModel;
	using DevExpress.Data.Utils;
	using DevExpress.Utils;
	using DevExpress.XtraBars.Docking2010.Views;
	using DevExpress.XtraEditors;
	using DevExpress.XtraReports.Design;

	[TypeConverter(typeof(ReadOnlyDisplayNameConverter))]
	[ReadOnlyDisplayName("Design Settings")]
	public class XRDesignMdiControllerDesignSettings {
		DefaultBoolean useLegacyExpressionEditor = DefaultBoolean.Default;

		[DevExpressXtraReportsExtensionsLocalizedDescription("XRDesignMdiControllerDesignSettingsUseLegacyExpressionEditor")]
		[DefaultValue(DefaultBoolean.Default)]
		[Obsolete("This property is no longer used in the Expression Editor implementation.", false)]
		public DefaultBoolean UseLegacyExpressionEditor {
			get { return useLegacyExpressionEditor; }
			set { useLegacyExpressionEditor = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public bool UseLegacyExpressionEditorActual { get { return GetUseLegacyExpressionEditorActual(this); } }

		[DevExpressXtraReportsExtensionsLocalizedDescription("XRDesignMdiControllerDesignSettingsUseLegacyFilterEditor")]
		[DefaultValue(DefaultBoolean.Default)]
		public DefaultBoolean UseLegacyFilterEditor { get; set; }

		/// <summary>
		/// Inverts the legacy flag for code that asks the opposite question: True gives False,
		/// False gives True, and Default stays Default so the global choice still applies.
		/// </summary>
		internal DefaultBoolean UseAdvancedFilterEditor {
			get {
				if(UseLegacyFilterEditor == DefaultBoolean.True)
					return DefaultBoolean.False;
				if(UseLegacyFilterEditor == DefaultBoolean.False)
					return DefaultBoolean.True;
				return DefaultBoolean.Default;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public bool UseLegacyFilterEditorActual { get { return GetUseLegacyFilterEditorActual(this); } }

		DockingViewStyle dockingViewStyle = DockingViewStyle.Default;

		[DevExpressXtraReportsExtensionsLocalizedDescription("XRDesignMdiControllerDesignSettingsDockingViewStyle")]
		[DefaultValue(DockingViewStyle.Default)]
		public DockingViewStyle DockingViewStyle {
			get { return dockingViewStyle; }
			set {
				// Only a real change fires DockingViewStyleChanged, so assigning the same style
				// again does not notify listeners.
				if(dockingViewStyle != value) {
					dockingViewStyle = value;
					if(DockingViewStyleChanged != null)
						DockingViewStyleChanged(this, EventArgs.Empty);
				}
			}
		}
		internal event EventHandler DockingViewStyleChanged;

		public XRDesignMdiControllerDesignSettings() {
			UseLegacyFilterEditor = DefaultBoolean.Default;
		}
		internal static bool GetUseLegacyExpressionEditorActual(IServiceProvider serviceProvider) {
			return GetUseLegacyExpressionEditorActual(ServiceProviderExtensions.GetService<XRDesignMdiControllerDesignSettings>(serviceProvider));
		}
		internal static bool GetUseLegacyFilterEditorActual(IServiceProvider serviceProvider) {
			return GetUseLegacyFilterEditorActual(ServiceProviderExtensions.GetService<XRDesignMdiControllerDesignSettings>(serviceProvider));
		}
		internal static bool GetUseLegacyExpressionEditorActual(XRDesignMdiControllerDesignSettings designSettings) {
			DefaultBoolean actualUseLegacyExpressionEditor = designSettings != null ? designSettings.UseLegacyExpressionEditor : DefaultBoolean.Default;
			// An explicit True or False wins; Default resolves to true only when the global
			// compatibility mode is v13_1.
			return actualUseLegacyExpressionEditor.ToBoolean(WindowsFormsSettings.DefaultSettingsCompatibilityMode == SettingsCompatibilityMode.v13_1);
		}
		internal static bool GetUseLegacyFilterEditorActual(XRDesignMdiControllerDesignSettings designSettings) {
			DefaultBoolean actualUseLegacyFilterEditor = designSettings != null ? designSettings.UseLegacyFilterEditor : DefaultBoolean.Default;
			// Default resolves to the opposite of the global advanced-filter-editor setting: if
			// that setting is enabled, Default gives false.
			bool settingsValue = !WindowsFormsSettings.GetUseAdvancedFilterEditorControl(); 
			return actualUseLegacyFilterEditor.ToBoolean(settingsValue);
		}
	}
}
