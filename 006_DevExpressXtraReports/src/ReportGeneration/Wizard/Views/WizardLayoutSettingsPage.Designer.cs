namespace DevExpress.XtraReports.ReportGeneration.Wizard.Views {
	partial class WizardLayoutSettingsPage {
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition7 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition8 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition10 = new DevExpress.XtraLayout.RowDefinition();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardLayoutSettingsPage));
			this.sliPageSize = new DevExpress.XtraLayout.SimpleLabelItem();
			this.paperKindTextLabel = new DevExpress.XtraLayout.SimpleLabelItem();
			this.sliTopMargin = new DevExpress.XtraLayout.SimpleLabelItem();
			this.sliLeftMargin = new DevExpress.XtraLayout.SimpleLabelItem();
			this.sliRightMargin = new DevExpress.XtraLayout.SimpleLabelItem();
			this.sliBottomMargin = new DevExpress.XtraLayout.SimpleLabelItem();
			this.paperKindList = new DevExpress.XtraEditors.LookUpEdit();
			this.lciPaperKindList = new DevExpress.XtraLayout.LayoutControlItem();
			this.topMarginEdit = new DevExpress.XtraEditors.SpinEdit();
			this.lciTopMargin = new DevExpress.XtraLayout.LayoutControlItem();
			this.leftMarginEdit = new DevExpress.XtraEditors.SpinEdit();
			this.lciLeftMargin = new DevExpress.XtraLayout.LayoutControlItem();
			this.rightMarginEdit = new DevExpress.XtraEditors.SpinEdit();
			this.lciRightMargin = new DevExpress.XtraLayout.LayoutControlItem();
			this.bottomMarginEdit = new DevExpress.XtraEditors.SpinEdit();
			this.lciBottomMargin = new DevExpress.XtraLayout.LayoutControlItem();
			this.rbInch = new DevExpress.XtraEditors.CheckEdit();
			this.lciInch = new DevExpress.XtraLayout.LayoutControlItem();
			this.rbMillimeter = new DevExpress.XtraEditors.CheckEdit();
			this.lciMillimeter = new DevExpress.XtraLayout.LayoutControlItem();
			this.panelCustomDocumentViewer = new DevExpress.XtraEditors.PanelControl();
			this.lciPanelCustomDocumentViewer = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wizardBaseGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBtnPrev)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sliPageSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paperKindTextLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sliTopMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sliLeftMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sliRightMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sliBottomMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paperKindList.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPaperKindList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.topMarginEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciTopMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leftMarginEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLeftMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rightMarginEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRightMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomMarginEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciBottomMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbInch.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciInch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbMillimeter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMillimeter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelCustomDocumentViewer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPanelCustomDocumentViewer)).BeginInit();
			this.SuspendLayout();
			this.layoutControl1.Controls.Add(this.panelCustomDocumentViewer);
			this.layoutControl1.Controls.Add(this.rbMillimeter);
			this.layoutControl1.Controls.Add(this.rbInch);
			this.layoutControl1.Controls.Add(this.bottomMarginEdit);
			this.layoutControl1.Controls.Add(this.rightMarginEdit);
			this.layoutControl1.Controls.Add(this.leftMarginEdit);
			this.layoutControl1.Controls.Add(this.topMarginEdit);
			this.layoutControl1.Controls.Add(this.paperKindList);
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(666, 190, 1055, 789);
			this.layoutControl1.OptionsView.UseParentAutoScaleFactor = true;
			this.layoutControl1.Controls.SetChildIndex(this.buttonNext, 0);
			this.layoutControl1.Controls.SetChildIndex(this.buttonFinish, 0);
			this.layoutControl1.Controls.SetChildIndex(this.buttonPrevious, 0);
			this.layoutControl1.Controls.SetChildIndex(this.paperKindList, 0);
			this.layoutControl1.Controls.SetChildIndex(this.topMarginEdit, 0);
			this.layoutControl1.Controls.SetChildIndex(this.leftMarginEdit, 0);
			this.layoutControl1.Controls.SetChildIndex(this.rightMarginEdit, 0);
			this.layoutControl1.Controls.SetChildIndex(this.bottomMarginEdit, 0);
			this.layoutControl1.Controls.SetChildIndex(this.rbInch, 0);
			this.layoutControl1.Controls.SetChildIndex(this.rbMillimeter, 0);
			this.layoutControl1.Controls.SetChildIndex(this.panelCustomDocumentViewer, 0);
			this.wizardBaseGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPaperKindList,
            this.sliPageSize,
            this.paperKindTextLabel,
            this.lciTopMargin,
            this.lciLeftMargin,
            this.lciRightMargin,
            this.lciBottomMargin,
            this.sliTopMargin,
            this.sliLeftMargin,
            this.sliRightMargin,
            this.sliBottomMargin,
            this.lciInch,
            this.lciMillimeter,
            this.lciPanelCustomDocumentViewer});
			this.wizardBaseGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
			columnDefinition1.Width = 46D;
			columnDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
			columnDefinition2.Width = 98D;
			columnDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
			columnDefinition3.Width = 128D;
			columnDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
			columnDefinition4.Width = 11D;
			columnDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
			columnDefinition5.Width = 60D;
			columnDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
			columnDefinition6.Width = 80D;
			columnDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
			columnDefinition7.Width = 285D;
			columnDefinition8.SizeType = System.Windows.Forms.SizeType.Absolute;
			columnDefinition8.Width = 46D;
			this.wizardBaseGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3,
            columnDefinition4,
            columnDefinition5,
            columnDefinition6,
            columnDefinition7,
            columnDefinition8});
			rowDefinition1.Height = 40D;
			rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition2.Height = 24D;
			rowDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition3.Height = 17D;
			rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition4.Height = 10D;
			rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition5.Height = 24D;
			rowDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition6.Height = 24D;
			rowDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition7.Height = 24D;
			rowDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition8.Height = 24D;
			rowDefinition8.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition9.Height = 202D;
			rowDefinition9.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition10.Height = 100D;
			rowDefinition10.SizeType = System.Windows.Forms.SizeType.Percent;
			this.wizardBaseGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9,
            rowDefinition10});
			this.sliPageSize.AllowHotTrack = false;
			this.sliPageSize.Location = new System.Drawing.Point(46, 40);
			this.sliPageSize.Name = "sliPageSize";
			this.sliPageSize.OptionsTableLayoutItem.ColumnIndex = 1;
			this.sliPageSize.OptionsTableLayoutItem.RowIndex = 1;
			this.sliPageSize.Size = new System.Drawing.Size(98, 24);
			resources.ApplyResources(this.sliPageSize, "sliPageSize");
			this.sliPageSize.TextSize = new System.Drawing.Size(73, 13);
			this.paperKindTextLabel.AllowHotTrack = false;
			this.paperKindTextLabel.Location = new System.Drawing.Point(144, 64);
			this.paperKindTextLabel.Name = "paperKindTextLabel";
			this.paperKindTextLabel.OptionsTableLayoutItem.ColumnIndex = 2;
			this.paperKindTextLabel.OptionsTableLayoutItem.RowIndex = 2;
			this.paperKindTextLabel.Size = new System.Drawing.Size(128, 17);
			resources.ApplyResources(this.paperKindTextLabel, "paperKindTextLabel");
			this.paperKindTextLabel.TextSize = new System.Drawing.Size(73, 13);
			this.sliTopMargin.AllowHotTrack = false;
			this.sliTopMargin.Location = new System.Drawing.Point(46, 91);
			this.sliTopMargin.Name = "sliTopMargin";
			this.sliTopMargin.OptionsTableLayoutItem.ColumnIndex = 1;
			this.sliTopMargin.OptionsTableLayoutItem.RowIndex = 4;
			this.sliTopMargin.Size = new System.Drawing.Size(98, 24);
			resources.ApplyResources(this.sliTopMargin, "sliTopMargin");
			this.sliTopMargin.TextSize = new System.Drawing.Size(73, 13);
			this.sliLeftMargin.AllowHotTrack = false;
			this.sliLeftMargin.Location = new System.Drawing.Point(46, 115);
			this.sliLeftMargin.Name = "sliLeftMargin";
			this.sliLeftMargin.OptionsTableLayoutItem.ColumnIndex = 1;
			this.sliLeftMargin.OptionsTableLayoutItem.RowIndex = 5;
			this.sliLeftMargin.Size = new System.Drawing.Size(98, 24);
			resources.ApplyResources(this.sliLeftMargin, "sliLeftMargin");
			this.sliLeftMargin.TextSize = new System.Drawing.Size(73, 13);
			this.sliRightMargin.AllowHotTrack = false;
			this.sliRightMargin.Location = new System.Drawing.Point(46, 139);
			this.sliRightMargin.Name = "sliRightMargin";
			this.sliRightMargin.OptionsTableLayoutItem.ColumnIndex = 1;
			this.sliRightMargin.OptionsTableLayoutItem.RowIndex = 6;
			this.sliRightMargin.Size = new System.Drawing.Size(98, 24);
			resources.ApplyResources(this.sliRightMargin, "sliRightMargin");
			this.sliRightMargin.TextSize = new System.Drawing.Size(73, 13);
			this.sliBottomMargin.AllowHotTrack = false;
			this.sliBottomMargin.Location = new System.Drawing.Point(46, 163);
			this.sliBottomMargin.Name = "sliBottomMargin";
			this.sliBottomMargin.OptionsTableLayoutItem.ColumnIndex = 1;
			this.sliBottomMargin.OptionsTableLayoutItem.RowIndex = 7;
			this.sliBottomMargin.Size = new System.Drawing.Size(98, 24);
			resources.ApplyResources(this.sliBottomMargin, "sliBottomMargin");
			this.sliBottomMargin.TextSize = new System.Drawing.Size(73, 13);
			resources.ApplyResources(this.paperKindList, "paperKindList");
			this.paperKindList.Name = "paperKindList";
			this.paperKindList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("paperKindList.Properties.Buttons"))))});
			this.paperKindList.StyleController = this.layoutControl1;
			this.paperKindList.EditValueChanged += new System.EventHandler(this.paperKindList_EditValueChanged);
			this.lciPaperKindList.Control = this.paperKindList;
			this.lciPaperKindList.Location = new System.Drawing.Point(144, 40);
			this.lciPaperKindList.Name = "lciPaperKindList";
			this.lciPaperKindList.OptionsTableLayoutItem.ColumnIndex = 2;
			this.lciPaperKindList.OptionsTableLayoutItem.RowIndex = 1;
			this.lciPaperKindList.Size = new System.Drawing.Size(128, 24);
			this.lciPaperKindList.TextSize = new System.Drawing.Size(0, 0);
			this.lciPaperKindList.TextVisible = false;
			resources.ApplyResources(this.topMarginEdit, "topMarginEdit");
			this.topMarginEdit.Name = "topMarginEdit";
			this.topMarginEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("topMarginEdit.Properties.Buttons"))))});
			this.topMarginEdit.Properties.Mask.EditMask = resources.GetString("topMarginEdit.Properties.Mask.EditMask");
			this.topMarginEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("topMarginEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.topMarginEdit.StyleController = this.layoutControl1;
			this.topMarginEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
			this.lciTopMargin.Control = this.topMarginEdit;
			this.lciTopMargin.Location = new System.Drawing.Point(144, 91);
			this.lciTopMargin.Name = "lciTopMargin";
			this.lciTopMargin.OptionsTableLayoutItem.ColumnIndex = 2;
			this.lciTopMargin.OptionsTableLayoutItem.RowIndex = 4;
			this.lciTopMargin.Size = new System.Drawing.Size(128, 24);
			this.lciTopMargin.TextSize = new System.Drawing.Size(0, 0);
			this.lciTopMargin.TextVisible = false;
			resources.ApplyResources(this.leftMarginEdit, "leftMarginEdit");
			this.leftMarginEdit.Name = "leftMarginEdit";
			this.leftMarginEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leftMarginEdit.Properties.Buttons"))))});
			this.leftMarginEdit.Properties.Mask.EditMask = resources.GetString("leftMarginEdit.Properties.Mask.EditMask");
			this.leftMarginEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("leftMarginEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.leftMarginEdit.StyleController = this.layoutControl1;
			this.leftMarginEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
			this.lciLeftMargin.Control = this.leftMarginEdit;
			this.lciLeftMargin.Location = new System.Drawing.Point(144, 115);
			this.lciLeftMargin.Name = "lciLeftMargin";
			this.lciLeftMargin.OptionsTableLayoutItem.ColumnIndex = 2;
			this.lciLeftMargin.OptionsTableLayoutItem.RowIndex = 5;
			this.lciLeftMargin.Size = new System.Drawing.Size(128, 24);
			this.lciLeftMargin.TextSize = new System.Drawing.Size(0, 0);
			this.lciLeftMargin.TextVisible = false;
			resources.ApplyResources(this.rightMarginEdit, "rightMarginEdit");
			this.rightMarginEdit.Name = "rightMarginEdit";
			this.rightMarginEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rightMarginEdit.Properties.Buttons"))))});
			this.rightMarginEdit.Properties.Mask.EditMask = resources.GetString("rightMarginEdit.Properties.Mask.EditMask");
			this.rightMarginEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rightMarginEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.rightMarginEdit.StyleController = this.layoutControl1;
			this.rightMarginEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
			this.lciRightMargin.Control = this.rightMarginEdit;
			this.lciRightMargin.Location = new System.Drawing.Point(144, 139);
			this.lciRightMargin.Name = "lciRightMargin";
			this.lciRightMargin.OptionsTableLayoutItem.ColumnIndex = 2;
			this.lciRightMargin.OptionsTableLayoutItem.RowIndex = 6;
			this.lciRightMargin.Size = new System.Drawing.Size(128, 24);
			this.lciRightMargin.TextSize = new System.Drawing.Size(0, 0);
			this.lciRightMargin.TextVisible = false;
			resources.ApplyResources(this.bottomMarginEdit, "bottomMarginEdit");
			this.bottomMarginEdit.Name = "bottomMarginEdit";
			this.bottomMarginEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("bottomMarginEdit.Properties.Buttons"))))});
			this.bottomMarginEdit.Properties.Mask.EditMask = resources.GetString("bottomMarginEdit.Properties.Mask.EditMask");
			this.bottomMarginEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("bottomMarginEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.bottomMarginEdit.StyleController = this.layoutControl1;
			this.bottomMarginEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
			this.lciBottomMargin.Control = this.bottomMarginEdit;
			this.lciBottomMargin.Location = new System.Drawing.Point(144, 163);
			this.lciBottomMargin.Name = "lciBottomMargin";
			this.lciBottomMargin.OptionsTableLayoutItem.ColumnIndex = 2;
			this.lciBottomMargin.OptionsTableLayoutItem.RowIndex = 7;
			this.lciBottomMargin.Size = new System.Drawing.Size(128, 24);
			this.lciBottomMargin.TextSize = new System.Drawing.Size(0, 0);
			this.lciBottomMargin.TextVisible = false;
			this.rbInch.AutoSizeInLayoutControl = true;
			resources.ApplyResources(this.rbInch, "rbInch");
			this.rbInch.Name = "rbInch";
			this.rbInch.Properties.Caption = resources.GetString("rbInch.Properties.Caption");
			this.rbInch.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbInch.Properties.RadioGroupIndex = 0;
			this.rbInch.StyleController = this.layoutControl1;
			this.rbInch.TabStop = false;
			this.rbInch.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			this.lciInch.Control = this.rbInch;
			this.lciInch.Location = new System.Drawing.Point(283, 40);
			this.lciInch.Name = "lciInch";
			this.lciInch.OptionsTableLayoutItem.ColumnIndex = 4;
			this.lciInch.OptionsTableLayoutItem.RowIndex = 1;
			this.lciInch.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 2, 2, 2);
			this.lciInch.Size = new System.Drawing.Size(60, 24);
			this.lciInch.TextSize = new System.Drawing.Size(0, 0);
			this.lciInch.TextVisible = false;
			this.rbMillimeter.AutoSizeInLayoutControl = true;
			resources.ApplyResources(this.rbMillimeter, "rbMillimeter");
			this.rbMillimeter.Name = "rbMillimeter";
			this.rbMillimeter.Properties.Caption = resources.GetString("rbMillimeter.Properties.Caption");
			this.rbMillimeter.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbMillimeter.Properties.RadioGroupIndex = 0;
			this.rbMillimeter.StyleController = this.layoutControl1;
			this.rbMillimeter.TabStop = false;
			this.rbMillimeter.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			this.lciMillimeter.Control = this.rbMillimeter;
			this.lciMillimeter.Location = new System.Drawing.Point(343, 40);
			this.lciMillimeter.Name = "lciMillimeter";
			this.lciMillimeter.OptionsTableLayoutItem.ColumnIndex = 5;
			this.lciMillimeter.OptionsTableLayoutItem.RowIndex = 1;
			this.lciMillimeter.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 2, 2, 2);
			this.lciMillimeter.Size = new System.Drawing.Size(80, 24);
			this.lciMillimeter.TextSize = new System.Drawing.Size(0, 0);
			this.lciMillimeter.TextVisible = false;
			this.panelCustomDocumentViewer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.panelCustomDocumentViewer, "panelCustomDocumentViewer");
			this.panelCustomDocumentViewer.Name = "panelCustomDocumentViewer";
			this.lciPanelCustomDocumentViewer.Control = this.panelCustomDocumentViewer;
			this.lciPanelCustomDocumentViewer.Location = new System.Drawing.Point(283, 91);
			this.lciPanelCustomDocumentViewer.Name = "lciPanelCustomDocumentViewer";
			this.lciPanelCustomDocumentViewer.OptionsTableLayoutItem.ColumnIndex = 4;
			this.lciPanelCustomDocumentViewer.OptionsTableLayoutItem.ColumnSpan = 3;
			this.lciPanelCustomDocumentViewer.OptionsTableLayoutItem.RowIndex = 4;
			this.lciPanelCustomDocumentViewer.OptionsTableLayoutItem.RowSpan = 5;
			this.lciPanelCustomDocumentViewer.Size = new System.Drawing.Size(425, 298);
			this.lciPanelCustomDocumentViewer.TextSize = new System.Drawing.Size(0, 0);
			this.lciPanelCustomDocumentViewer.TextVisible = false;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "WizardLayoutSettingsPage";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wizardBaseGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBtnPrev)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sliPageSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paperKindTextLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sliTopMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sliLeftMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sliRightMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sliBottomMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paperKindList.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPaperKindList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.topMarginEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciTopMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leftMarginEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLeftMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rightMarginEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRightMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomMarginEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciBottomMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbInch.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciInch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbMillimeter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMillimeter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelCustomDocumentViewer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPanelCustomDocumentViewer)).EndInit();
			this.ResumeLayout(false);
		}
		#region Main Controls
		DevExpress.XtraEditors.SpinEdit bottomMarginEdit;
		DevExpress.XtraEditors.SpinEdit rightMarginEdit;
		DevExpress.XtraEditors.SpinEdit leftMarginEdit;
		DevExpress.XtraEditors.SpinEdit topMarginEdit;
		DevExpress.XtraLayout.SimpleLabelItem sliTopMargin;
		DevExpress.XtraLayout.SimpleLabelItem sliLeftMargin;
		DevExpress.XtraLayout.SimpleLabelItem sliRightMargin;
		DevExpress.XtraLayout.SimpleLabelItem sliBottomMargin;
		DevExpress.XtraLayout.LayoutControlItem lciTopMargin;
		DevExpress.XtraLayout.LayoutControlItem lciLeftMargin;
		DevExpress.XtraLayout.LayoutControlItem lciRightMargin;
		DevExpress.XtraLayout.LayoutControlItem lciBottomMargin;
		DevExpress.XtraLayout.LayoutControlItem lciPaperKindList;
		DevExpress.XtraLayout.SimpleLabelItem paperKindTextLabel;
		DevExpress.XtraLayout.SimpleLabelItem sliPageSize;
		DevExpress.XtraEditors.LookUpEdit paperKindList;
		DevExpress.XtraEditors.CheckEdit rbInch;
		DevExpress.XtraLayout.LayoutControlItem lciInch;
		DevExpress.XtraEditors.CheckEdit rbMillimeter;
		DevExpress.XtraLayout.LayoutControlItem lciMillimeter;
		DevExpress.XtraEditors.PanelControl panelCustomDocumentViewer;
		DevExpress.XtraLayout.LayoutControlItem lciPanelCustomDocumentViewer;
		#endregion
	}
}
