/*
 * Implements the wizard's page-layout settings view: a paper kind list, four margin spin editors,
 * an inch/millimeter radio pair and an embedded document preview. The constructor builds the
 * designer controls, rescales the fixed-size table rows and columns for the current DPI, and then
 * adds the preview. User edits are not acted on here but are re-raised as view events
 * (SelectedPaperKindChanged, SettingsPageChanged, UnitChanged, AfterMarginsChange). Values are
 * pushed back in through the interface setters.
 */
#region #usings
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native.ReportGeneration;
using DevExpress.XtraReports.Wizards;
#endregion

namespace DevExpress.XtraReports.ReportGeneration.Wizard.Views {
	[ToolboxItem(false)]
	public partial class WizardLayoutSettingsPage : WizardPageView, IWizardLayoutSettingsPage {
		CustomDocumentViewer documentPreview;
		/// <summary>
		/// Order matters: the table definitions scaled next exist only after InitializeComponent,
		/// and the preview goes into a panel that InitializeComponent creates.
		/// </summary>
		public WizardLayoutSettingsPage() {
			InitializeComponent();
			this.ScaleTableLayoutGroup();
			InitializeDocumentPreview();
		}
		void ScaleTableLayoutGroup() {
			ScaleColumnDefinitions();
			ScaleRowDefinitions();
		}
		/// <summary>
		/// Only Absolute columns are multiplied by the DPI factor, because AutoSize ones size
		/// themselves; at a factor of 1.5 the 46-pixel edge column becomes 69.
		/// </summary>
		void ScaleColumnDefinitions() {
			foreach(ColumnDefinition column in wizardBaseGroup.OptionsTableLayoutGroup.ColumnDefinitions)
				if(column.SizeType == SizeType.Absolute)
					column.Width = (int)Math.Round(column.Width * DpiProvider.Default.DpiScaleFactor);
		}
		/// <summary>
		/// Rows follow the same rule, so the Percent row that fills the remaining height is left
		/// alone; at 1.5 the 40-pixel top row becomes 60.
		/// </summary>
		void ScaleRowDefinitions() {
			foreach(RowDefinition row in wizardBaseGroup.OptionsTableLayoutGroup.RowDefinitions)
				if(row.SizeType == SizeType.Absolute)
					row.Height = (int)Math.Round(row.Height * DpiProvider.Default.DpiScaleFactor);
		}
		public CustomDocumentViewer DocumentPreview {
			get { return documentPreview; }
		}
		void InitializeDocumentPreview() {
			documentPreview = new CustomDocumentViewer() {
				Name = "documentPreview",
				TabStop = false,
				Dock = DockStyle.Fill,
				Zoom = 0.2407197f,
				PageBorderColor = Color.Gray,
				PageBorderVisibility = DevExpress.DocumentView.PageBorderVisibility.AllWithoutSelection
			};
			// Margin changes made in the preview reach this page's listeners through
			// PrintingSystem_AfterMarginsChange.
			documentPreview.PrintingSystem.AfterMarginsChange += new MarginsChangeEventHandler(PrintingSystem_AfterMarginsChange);
			panelCustomDocumentViewer.Controls.Add(documentPreview);
		}
		#region IWizardLayoutSettingsPage Members
		/// <summary>
		/// Reads convert the editor's decimal Value to float; writes assign the float to EditValue
		/// directly.
		/// </summary>
		public float LeftMargin {
			get { return decimal.ToSingle(leftMarginEdit.Value); }
			set { leftMarginEdit.EditValue = value; }
		}
		public float RightMargin {
			get { return decimal.ToSingle(rightMarginEdit.Value); }
			set { rightMarginEdit.EditValue = value; }
		}
		public float TopMargin {
			get { return decimal.ToSingle(topMarginEdit.Value); }
			set { topMarginEdit.EditValue = value; }
		}
		public float BottomMargin {
			get { return decimal.ToSingle(bottomMarginEdit.Value); }
			set { bottomMarginEdit.EditValue = value; }
		}
		public string PaperKindFormattedText {
			set { paperKindTextLabel.Text = value; }
		}
		/// <summary>
		/// EditValue holds the Id of the chosen PaperKindViewInfo, because FillPageSizeList sets
		/// ValueMember to Id, and the unboxing cast expects an int there.
		/// </summary>
		public int SelectedPaperKindId {
			get { return (int)paperKindList.EditValue; }
			set { paperKindList.EditValue = value; }
		}
		/// <summary>
		/// Returns Millimeter only when that radio is checked; any other state, including neither
		/// being checked, reads as Inch. The setter likewise maps every unit except Millimeter to
		/// inch, and since both radios share radio group 0, checking one clears the other.
		/// </summary>
		public System.Drawing.GraphicsUnit Unit {
			get {
				if(rbMillimeter.Checked)
					return GraphicsUnit.Millimeter;
				return GraphicsUnit.Inch;
			}
			set {
				if(value == GraphicsUnit.Millimeter) {
					this.rbMillimeter.Checked = true;
				} else {
					this.rbInch.Checked = true;
				}
			}
		}
		public event MarginsChangeEventHandler AfterMarginsChange;
		#region Local event handlers
		/// <summary>
		/// Both radios share this handler; the editors' step and mask are updated before listeners
		/// hear of the new unit.
		/// </summary>
		void rb_CheckedChanged(object sender, EventArgs e) {
			UpdateSpinEdits();
			if(UnitChanged != null)
				UnitChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Inch uses step 0.01 with two decimals (1.00), and millimeter uses step 0.1 with one
		/// decimal (25.4); all four margin editors always get identical settings.
		/// </summary>
		void UpdateSpinEdits() {
			decimal increment = rbInch.Checked ? 0.01m : 0.1m;
			string editMask = rbInch.Checked ? "##0.00" : "##0.0";
			rightMarginEdit.Properties.Increment = bottomMarginEdit.Properties.Increment = leftMarginEdit.Properties.Increment = topMarginEdit.Properties.Increment = increment;
			rightMarginEdit.Properties.EditMask = bottomMarginEdit.Properties.EditMask = leftMarginEdit.Properties.EditMask = topMarginEdit.Properties.EditMask = editMask;
		}
		public void FillPageSizeList(IEnumerable<PaperKindViewInfo> paperKinds) {
			paperKindList.Properties.DataSource = paperKinds;
			paperKindList.Properties.DisplayMember = "DisplayName";
			paperKindList.Properties.ValueMember = "Id";
		}
		public event EventHandler SettingsPageChanged;
		public event EventHandler SelectedPaperKindChanged;
		public event EventHandler UnitChanged;
		/// <summary>
		/// The tooltip is refreshed first, so it already shows the new selection's display text
		/// when listeners react.
		/// </summary>
		void paperKindList_EditValueChanged(object sender, EventArgs e) {
			UpdateLookUpToolTip();
			if(SelectedPaperKindChanged != null)
				SelectedPaperKindChanged(this, EventArgs.Empty);
		}
		void UpdateLookUpToolTip() {
			paperKindList.ToolTip = paperKindList.Properties.GetDisplayText(paperKindList.EditValue);
		}
		/// <summary>
		/// All four margin editors share this handler, and listeners receive the page rather than
		/// the editor as sender.
		/// </summary>
		void spinEdit_EditValueChanged(object sender, EventArgs e) {
			if(SettingsPageChanged != null)
				SettingsPageChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// This is re-raised with the preview's PrintingSystem as sender and the original event
		/// args.
		/// </summary>
		void PrintingSystem_AfterMarginsChange(object sender, MarginsChangeEventArgs e) {
			if(AfterMarginsChange != null)
				AfterMarginsChange(documentPreview.PrintingSystem, e);
		}
		#endregion
		#endregion
	}
}
