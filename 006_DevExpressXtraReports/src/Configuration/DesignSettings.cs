/*
 * Holds design-time options for the report designer, plus the configuration section that lists
 * report gallery folders. DesignSettings is reached through a shared instance that is created on
 * first use and can be replaced. Its constructor creates the chart and pivot grid option objects,
 * which it owns. ChartDesignOptions never lets its two editor flags be on together. The
 * configuration classes map a reportGallery element whose directory children are keyed by their
 * path.
 */
using System.Configuration;

namespace DevExpress.XtraReports.Configuration {
	public class DesignSettings {
		static DesignSettings defaultInstance;
		/// <summary>
		/// The getter creates an instance when none is set, so assigning null makes the next read
		/// build a fresh default.
		/// </summary>
		public static DesignSettings Default {
			get {
				if(defaultInstance == null) {
					defaultInstance = new DesignSettings();
				}
				return defaultInstance;
			}
			set {
				defaultInstance = value;
			}
		}
        
        public bool UseOfficeInspiredRibbonStyle { get; set; }
        public ChartDesignOptions ChartOptions { get; private set; }
        public PivotGridDesignOptions PivotGridOptions { get; private set; }

        /// <summary>
        /// Defaults are: ribbon style on, load-XML-data tab on, chart designer on and chart wizard
        /// off.
        /// </summary>
        public DesignSettings() {
            ChartOptions = new ChartDesignOptions();
            PivotGridOptions = new PivotGridDesignOptions {
                ShowLoadXmlDataDesignerTab = true
            };
            UseOfficeInspiredRibbonStyle = true;
        }
	}

	public class ChartDesignOptions {
        bool showWizard;
        bool showDesigner = true;

        /// <summary>
        /// False only when both the wizard and the designer are off.
        /// </summary>
        public bool ShowAnyEditor {
            get { return ShowWizard || ShowDesigner; }
        }

        /// <summary>
        /// Turning the wizard on turns the designer off, but turning it off leaves the designer
        /// alone. Both can therefore be off, but never both on.
        /// </summary>
        public bool ShowWizard { 
            get { return showWizard; }
            set {
                showWizard = value;
                if(showWizard)
                    showDesigner = false;
            }
        }

        public bool ShowDesigner { 
            get { return showDesigner; }
            set {
                showDesigner = value;
                if(showDesigner)
                    showWizard = false;
            }
        }
	}

	public class PivotGridDesignOptions {
		public bool ShowLoadXmlDataDesignerTab { get; set; }
	}

	public class DirectoryElement : ConfigurationElement {
		/// <summary>
		/// The path is required and is also the element key, so directory entries are told apart by
		/// path.
		/// </summary>
		[ConfigurationProperty("path", DefaultValue = "", IsKey = true, IsRequired = true)]
		public string Path {
			get { return (string)this["path"]; }
			set { this["path"] = value; }
		}
	}
	/// <summary>
	/// Child entries appear under the name directory, and CreateNewElement builds one
	/// DirectoryElement for each.
	/// </summary>
	[ConfigurationCollection(typeof(DirectoryElement), AddItemName = "directory")]
	public class ReportGalleryConfigurationElementCollection : ConfigurationElementCollection {
		protected override ConfigurationElement CreateNewElement() { return new DirectoryElement(); }
		protected override object GetElementKey(ConfigurationElement element) { return ((DirectoryElement)element).Path; }
		public DirectoryElement this[int index] { get { return (DirectoryElement)this.BaseGet(index); } }
	}
	public class XtraReportsConfigurationSection : ConfigurationSection {
		[ConfigurationProperty("reportGallery")]
		public ReportGalleryConfigurationElementCollection ReportGallery {
			get {
				return (ReportGalleryConfigurationElementCollection)this["reportGallery"];
			}
		}
	}
}
