/*
 * Shows and edits a patient's obstetric history through DevExpress editors arranged in three
 * nested layout controls. CtrlAntecedentesInit must run first: it stores the patient, and both
 * LoadAntecedentes and GetAntecedentes read the patient's HistoriaBasica.Antecedentes.Obstetricos
 * through it. LoadAntecedentes copies each stored value into its editor, and GetAntecedentes
 * copies the editor values back onto the Obstetricos value and returns it. GlobalModifiedData is
 * set only to false in this code, after every load.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface.Classes;

namespace CV.Interface.Controls.Pacientes.Antecedentes
{
    public class CtrlObstetricos : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Public flag that every load resets to false; nothing in this class sets it to true.
        /// </summary>
        public bool GlobalModifiedData;
        
        /// <summary>
        /// Patient whose Obstetricos record is read and written; it stays null until
        /// CtrlAntecedentesInit is called.
        /// </summary>
        Paciente _paciente;
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Only builds the editors; no data is shown until CtrlAntecedentesInit is called.
        /// </summary>
        public CtrlObstetricos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the nesting layoutControl1 &gt; groupBox1 &gt; layoutControl2 (G, A, P, C counts)
        /// &gt; groupBox2 &gt; layoutControl3 (birth outcome counts). The checkboxes, the two
        /// 200-character text fields and the 1000-character memo sit directly in layoutControl1.
        /// BeginInit and SuspendLayout are paired with EndInit and ResumeLayout, so the property
        /// settings take effect together at the end.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            memoEdit_Observaciones = new DevExpress.XtraEditors.MemoEdit();
            textEdit_ExamenesComplementarios = new DevExpress.XtraEditors.TextEdit();
            textEdit_MedicacionGestacional = new DevExpress.XtraEditors.TextEdit();
            spinEdit_PrenatalNoConsultas = new CV.Interface.DxControls.SpinEditExt();
            checkEdit_AtencionPrenatal = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_PartoPrematuro = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Intergenesia = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Isoinmunizacion = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Malformaciones = new DevExpress.XtraEditors.CheckEdit();
            dateEdit_FechaProbableParto = new DevExpress.XtraEditors.DateEdit();
            groupBox1 = new System.Windows.Forms.GroupBox();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            groupBox2 = new System.Windows.Forms.GroupBox();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            spinEdit_Viven = new CV.Interface.DxControls.SpinEditExt();
            spinEdit_Muerto1raSemana = new CV.Interface.DxControls.SpinEditExt();
            spinEdit_NacidosMuertos = new CV.Interface.DxControls.SpinEditExt();
            spinEdit_NacidosVivos = new CV.Interface.DxControls.SpinEditExt();
            spinEdit_MuertoDespues1raSemana = new CV.Interface.DxControls.SpinEditExt();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            spinEdit_Gestaciones = new CV.Interface.DxControls.SpinEditExt();
            spinEdit_Cesareas = new CV.Interface.DxControls.SpinEditExt();
            spinEdit_Abortos = new CV.Interface.DxControls.SpinEditExt();
            spinEdit_Partos = new CV.Interface.DxControls.SpinEditExt();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)memoEdit_Observaciones.Properties).BeginInit();
            ((ISupportInitialize)textEdit_ExamenesComplementarios.Properties).BeginInit();
            ((ISupportInitialize)textEdit_MedicacionGestacional.Properties).BeginInit();
            ((ISupportInitialize)spinEdit_PrenatalNoConsultas.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_AtencionPrenatal.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_PartoPrematuro.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_Intergenesia.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_Isoinmunizacion.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_Malformaciones.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_FechaProbableParto.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)dateEdit_FechaProbableParto.Properties).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((ISupportInitialize)spinEdit_Viven.Properties).BeginInit();
            ((ISupportInitialize)spinEdit_Muerto1raSemana.Properties).BeginInit();
            ((ISupportInitialize)spinEdit_NacidosMuertos.Properties).BeginInit();
            ((ISupportInitialize)spinEdit_NacidosVivos.Properties).BeginInit();
            ((ISupportInitialize)spinEdit_MuertoDespues1raSemana.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup3).BeginInit();
            ((ISupportInitialize)layoutControlItem17).BeginInit();
            ((ISupportInitialize)layoutControlItem18).BeginInit();
            ((ISupportInitialize)layoutControlItem19).BeginInit();
            ((ISupportInitialize)layoutControlItem21).BeginInit();
            ((ISupportInitialize)layoutControlItem20).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)spinEdit_Gestaciones.Properties).BeginInit();
            ((ISupportInitialize)spinEdit_Cesareas.Properties).BeginInit();
            ((ISupportInitialize)spinEdit_Abortos.Properties).BeginInit();
            ((ISupportInitialize)spinEdit_Partos.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup2).BeginInit();
            ((ISupportInitialize)layoutControlItem12).BeginInit();
            ((ISupportInitialize)layoutControlItem16).BeginInit();
            ((ISupportInitialize)layoutControlItem10).BeginInit();
            ((ISupportInitialize)layoutControlItem9).BeginInit();
            ((ISupportInitialize)layoutControlItem11).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem31).BeginInit();
            ((ISupportInitialize)layoutControlItem15).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            ((ISupportInitialize)layoutControlItem8).BeginInit();
            ((ISupportInitialize)layoutControlItem13).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(memoEdit_Observaciones);
            layoutControl1.Controls.Add(textEdit_ExamenesComplementarios);
            layoutControl1.Controls.Add(textEdit_MedicacionGestacional);
            layoutControl1.Controls.Add(spinEdit_PrenatalNoConsultas);
            layoutControl1.Controls.Add(checkEdit_AtencionPrenatal);
            layoutControl1.Controls.Add(checkEdit_PartoPrematuro);
            layoutControl1.Controls.Add(checkEdit_Intergenesia);
            layoutControl1.Controls.Add(checkEdit_Isoinmunizacion);
            layoutControl1.Controls.Add(checkEdit_Malformaciones);
            layoutControl1.Controls.Add(dateEdit_FechaProbableParto);
            layoutControl1.Controls.Add(groupBox1);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(2, 2);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(437, 445);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // memoEdit_Observaciones
            // 
            memoEdit_Observaciones.Location = new System.Drawing.Point(2, 316);
            memoEdit_Observaciones.Name = "memoEdit_Observaciones";
            memoEdit_Observaciones.Properties.MaxLength = 1000;
            memoEdit_Observaciones.Size = new System.Drawing.Size(433, 127);
            memoEdit_Observaciones.StyleController = layoutControl1;
            memoEdit_Observaciones.TabIndex = 9;
            // 
            // textEdit_ExamenesComplementarios
            // 
            textEdit_ExamenesComplementarios.Location = new System.Drawing.Point(139, 276);
            textEdit_ExamenesComplementarios.Name = "textEdit_ExamenesComplementarios";
            textEdit_ExamenesComplementarios.Properties.MaxLength = 200;
            textEdit_ExamenesComplementarios.Size = new System.Drawing.Size(296, 20);
            textEdit_ExamenesComplementarios.StyleController = layoutControl1;
            textEdit_ExamenesComplementarios.TabIndex = 8;
            // 
            // textEdit_MedicacionGestacional
            // 
            textEdit_MedicacionGestacional.Location = new System.Drawing.Point(139, 252);
            textEdit_MedicacionGestacional.Name = "textEdit_MedicacionGestacional";
            textEdit_MedicacionGestacional.Properties.MaxLength = 200;
            textEdit_MedicacionGestacional.Size = new System.Drawing.Size(296, 20);
            textEdit_MedicacionGestacional.StyleController = layoutControl1;
            textEdit_MedicacionGestacional.TabIndex = 7;
            // 
            // spinEdit_PrenatalNoConsultas
            // 
            spinEdit_PrenatalNoConsultas.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_PrenatalNoConsultas.Location = new System.Drawing.Point(334, 228);
            spinEdit_PrenatalNoConsultas.Name = "spinEdit_PrenatalNoConsultas";
            spinEdit_PrenatalNoConsultas.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            spinEdit_PrenatalNoConsultas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEdit_PrenatalNoConsultas.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            spinEdit_PrenatalNoConsultas.Properties.Mask.EditMask = "n0";
            spinEdit_PrenatalNoConsultas.Properties.Mask.ShowPlaceHolders = false;
            spinEdit_PrenatalNoConsultas.Properties.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
            spinEdit_PrenatalNoConsultas.Size = new System.Drawing.Size(101, 20);
            spinEdit_PrenatalNoConsultas.StyleController = layoutControl1;
            spinEdit_PrenatalNoConsultas.TabIndex = 6;
            // 
            // checkEdit_AtencionPrenatal
            // 
            checkEdit_AtencionPrenatal.Location = new System.Drawing.Point(2, 228);
            checkEdit_AtencionPrenatal.Name = "checkEdit_AtencionPrenatal";
            checkEdit_AtencionPrenatal.Properties.Caption = "Atención Prenatal";
            checkEdit_AtencionPrenatal.Size = new System.Drawing.Size(191, 19);
            checkEdit_AtencionPrenatal.StyleController = layoutControl1;
            checkEdit_AtencionPrenatal.TabIndex = 5;
            // 
            // checkEdit_PartoPrematuro
            // 
            checkEdit_PartoPrematuro.Location = new System.Drawing.Point(216, 182);
            checkEdit_PartoPrematuro.Name = "checkEdit_PartoPrematuro";
            checkEdit_PartoPrematuro.Properties.Caption = "Parto Prematuro";
            checkEdit_PartoPrematuro.Size = new System.Drawing.Size(219, 19);
            checkEdit_PartoPrematuro.StyleController = layoutControl1;
            checkEdit_PartoPrematuro.TabIndex = 2;
            // 
            // checkEdit_Intergenesia
            // 
            checkEdit_Intergenesia.Location = new System.Drawing.Point(2, 182);
            checkEdit_Intergenesia.Name = "checkEdit_Intergenesia";
            checkEdit_Intergenesia.Properties.Caption = "Intergenesia";
            checkEdit_Intergenesia.Size = new System.Drawing.Size(210, 19);
            checkEdit_Intergenesia.StyleController = layoutControl1;
            checkEdit_Intergenesia.TabIndex = 1;
            // 
            // checkEdit_Isoinmunizacion
            // 
            checkEdit_Isoinmunizacion.Location = new System.Drawing.Point(216, 205);
            checkEdit_Isoinmunizacion.Name = "checkEdit_Isoinmunizacion";
            checkEdit_Isoinmunizacion.Properties.Caption = "Isoinmunización ";
            checkEdit_Isoinmunizacion.Size = new System.Drawing.Size(219, 19);
            checkEdit_Isoinmunizacion.StyleController = layoutControl1;
            checkEdit_Isoinmunizacion.TabIndex = 4;
            // 
            // checkEdit_Malformaciones
            // 
            checkEdit_Malformaciones.Location = new System.Drawing.Point(2, 205);
            checkEdit_Malformaciones.Name = "checkEdit_Malformaciones";
            checkEdit_Malformaciones.Properties.Caption = "Malformaciones";
            checkEdit_Malformaciones.Size = new System.Drawing.Size(210, 19);
            checkEdit_Malformaciones.StyleController = layoutControl1;
            checkEdit_Malformaciones.TabIndex = 3;
            // 
            // dateEdit_FechaProbableParto
            // 
            dateEdit_FechaProbableParto.EditValue = null;
            dateEdit_FechaProbableParto.Location = new System.Drawing.Point(41, 2);
            dateEdit_FechaProbableParto.Name = "dateEdit_FechaProbableParto";
            dateEdit_FechaProbableParto.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            dateEdit_FechaProbableParto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_FechaProbableParto.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit_FechaProbableParto.Size = new System.Drawing.Size(120, 20);
            dateEdit_FechaProbableParto.StyleController = layoutControl1;
            dateEdit_FechaProbableParto.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(layoutControl2);
            groupBox1.Location = new System.Drawing.Point(2, 26);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(433, 152);
            groupBox1.TabIndex = 19;
            groupBox1.TabStop = false;
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(groupBox2);
            layoutControl2.Controls.Add(spinEdit_Gestaciones);
            layoutControl2.Controls.Add(spinEdit_Cesareas);
            layoutControl2.Controls.Add(spinEdit_Abortos);
            layoutControl2.Controls.Add(spinEdit_Partos);
            layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(3, 17);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup2;
            layoutControl2.Size = new System.Drawing.Size(427, 132);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(layoutControl3);
            groupBox2.Location = new System.Drawing.Point(4, 28);
            groupBox2.Margin = new System.Windows.Forms.Padding(2);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(419, 100);
            groupBox2.TabIndex = 17;
            groupBox2.TabStop = false;
            // 
            // layoutControl3
            // 
            layoutControl3.Controls.Add(spinEdit_Viven);
            layoutControl3.Controls.Add(spinEdit_Muerto1raSemana);
            layoutControl3.Controls.Add(spinEdit_NacidosMuertos);
            layoutControl3.Controls.Add(spinEdit_NacidosVivos);
            layoutControl3.Controls.Add(spinEdit_MuertoDespues1raSemana);
            layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl3.Location = new System.Drawing.Point(3, 17);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.Root = layoutControlGroup3;
            layoutControl3.Size = new System.Drawing.Size(413, 80);
            layoutControl3.TabIndex = 0;
            layoutControl3.Text = "layoutControl3";
            // 
            // spinEdit_Viven
            // 
            spinEdit_Viven.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_Viven.Location = new System.Drawing.Point(308, 4);
            spinEdit_Viven.Name = "spinEdit_Viven";
            spinEdit_Viven.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            spinEdit_Viven.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEdit_Viven.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            spinEdit_Viven.Properties.Mask.EditMask = "n0";
            spinEdit_Viven.Properties.Mask.SaveLiteral = false;
            spinEdit_Viven.Properties.Mask.ShowPlaceHolders = false;
            spinEdit_Viven.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            spinEdit_Viven.Size = new System.Drawing.Size(101, 20);
            spinEdit_Viven.StyleController = layoutControl3;
            spinEdit_Viven.TabIndex = 2;
            // 
            // spinEdit_Muerto1raSemana
            // 
            spinEdit_Muerto1raSemana.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_Muerto1raSemana.Location = new System.Drawing.Point(308, 28);
            spinEdit_Muerto1raSemana.Name = "spinEdit_Muerto1raSemana";
            spinEdit_Muerto1raSemana.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            spinEdit_Muerto1raSemana.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEdit_Muerto1raSemana.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            spinEdit_Muerto1raSemana.Properties.Mask.EditMask = "n0";
            spinEdit_Muerto1raSemana.Properties.Mask.SaveLiteral = false;
            spinEdit_Muerto1raSemana.Properties.Mask.ShowPlaceHolders = false;
            spinEdit_Muerto1raSemana.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            spinEdit_Muerto1raSemana.Size = new System.Drawing.Size(101, 20);
            spinEdit_Muerto1raSemana.StyleController = layoutControl3;
            spinEdit_Muerto1raSemana.TabIndex = 3;
            // 
            // spinEdit_NacidosMuertos
            // 
            spinEdit_NacidosMuertos.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_NacidosMuertos.Location = new System.Drawing.Point(89, 28);
            spinEdit_NacidosMuertos.Name = "spinEdit_NacidosMuertos";
            spinEdit_NacidosMuertos.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            spinEdit_NacidosMuertos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEdit_NacidosMuertos.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            spinEdit_NacidosMuertos.Properties.Mask.EditMask = "n0";
            spinEdit_NacidosMuertos.Properties.Mask.SaveLiteral = false;
            spinEdit_NacidosMuertos.Properties.Mask.ShowPlaceHolders = false;
            spinEdit_NacidosMuertos.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            spinEdit_NacidosMuertos.Size = new System.Drawing.Size(90, 20);
            spinEdit_NacidosMuertos.StyleController = layoutControl3;
            spinEdit_NacidosMuertos.TabIndex = 1;
            // 
            // spinEdit_NacidosVivos
            // 
            spinEdit_NacidosVivos.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_NacidosVivos.Location = new System.Drawing.Point(89, 4);
            spinEdit_NacidosVivos.Name = "spinEdit_NacidosVivos";
            spinEdit_NacidosVivos.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            spinEdit_NacidosVivos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEdit_NacidosVivos.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            spinEdit_NacidosVivos.Properties.Mask.EditMask = "n0";
            spinEdit_NacidosVivos.Properties.Mask.SaveLiteral = false;
            spinEdit_NacidosVivos.Properties.Mask.ShowPlaceHolders = false;
            spinEdit_NacidosVivos.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            spinEdit_NacidosVivos.Size = new System.Drawing.Size(90, 20);
            spinEdit_NacidosVivos.StyleController = layoutControl3;
            spinEdit_NacidosVivos.TabIndex = 0;
            // 
            // spinEdit_MuertoDespues1raSemana
            // 
            spinEdit_MuertoDespues1raSemana.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_MuertoDespues1raSemana.Location = new System.Drawing.Point(308, 52);
            spinEdit_MuertoDespues1raSemana.Name = "spinEdit_MuertoDespues1raSemana";
            spinEdit_MuertoDespues1raSemana.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            spinEdit_MuertoDespues1raSemana.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEdit_MuertoDespues1raSemana.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            spinEdit_MuertoDespues1raSemana.Properties.Mask.EditMask = "n0";
            spinEdit_MuertoDespues1raSemana.Properties.Mask.SaveLiteral = false;
            spinEdit_MuertoDespues1raSemana.Properties.Mask.ShowPlaceHolders = false;
            spinEdit_MuertoDespues1raSemana.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            spinEdit_MuertoDespues1raSemana.Size = new System.Drawing.Size(101, 20);
            spinEdit_MuertoDespues1raSemana.StyleController = layoutControl3;
            spinEdit_MuertoDespues1raSemana.TabIndex = 4;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.CustomizationFormText = "Root";
            layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem17,
            layoutControlItem18,
            layoutControlItem19,
            layoutControlItem21,
            layoutControlItem20,
            emptySpaceItem2});
            layoutControlGroup3.Name = "Root";
            layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup3.Size = new System.Drawing.Size(413, 80);
            layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem17.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem17.Control = spinEdit_MuertoDespues1raSemana;
            layoutControlItem17.CustomizationFormText = "Muerto despues 1ra sem.";
            layoutControlItem17.Location = new System.Drawing.Point(179, 48);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(230, 28);
            layoutControlItem17.Text = "Muerto despues 1ra sem.";
            layoutControlItem17.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem18.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem18.Control = spinEdit_NacidosVivos;
            layoutControlItem18.CustomizationFormText = "Nacidos vivos";
            layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(179, 24);
            layoutControlItem18.Text = "Nacidos vivos";
            layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem18.TextSize = new System.Drawing.Size(80, 20);
            layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem19.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem19.Control = spinEdit_NacidosMuertos;
            layoutControlItem19.CustomizationFormText = "Nacidos muertos";
            layoutControlItem19.Location = new System.Drawing.Point(0, 24);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(179, 24);
            layoutControlItem19.Text = "Nacidos muertos";
            layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem19.TextSize = new System.Drawing.Size(80, 20);
            layoutControlItem19.TextToControlDistance = 5;
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem21.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem21.Control = spinEdit_Viven;
            layoutControlItem21.CustomizationFormText = "Viven";
            layoutControlItem21.Location = new System.Drawing.Point(179, 0);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(230, 24);
            layoutControlItem21.Text = "Viven";
            layoutControlItem21.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem20.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem20.Control = spinEdit_Muerto1raSemana;
            layoutControlItem20.CustomizationFormText = "Muerto - 1ra sem.";
            layoutControlItem20.Location = new System.Drawing.Point(179, 24);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(230, 24);
            layoutControlItem20.Text = "Muerto - 1ra sem.";
            layoutControlItem20.TextSize = new System.Drawing.Size(122, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            emptySpaceItem2.Location = new System.Drawing.Point(0, 48);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 28);
            emptySpaceItem2.MinSize = new System.Drawing.Size(10, 28);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(179, 28);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spinEdit_Gestaciones
            // 
            spinEdit_Gestaciones.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_Gestaciones.Location = new System.Drawing.Point(14, 4);
            spinEdit_Gestaciones.Name = "spinEdit_Gestaciones";
            spinEdit_Gestaciones.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            spinEdit_Gestaciones.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEdit_Gestaciones.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            spinEdit_Gestaciones.Properties.Mask.EditMask = "n0";
            spinEdit_Gestaciones.Properties.Mask.SaveLiteral = false;
            spinEdit_Gestaciones.Properties.Mask.ShowPlaceHolders = false;
            spinEdit_Gestaciones.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            spinEdit_Gestaciones.Size = new System.Drawing.Size(87, 20);
            spinEdit_Gestaciones.StyleController = layoutControl2;
            spinEdit_Gestaciones.TabIndex = 0;
            // 
            // spinEdit_Cesareas
            // 
            spinEdit_Cesareas.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_Cesareas.Location = new System.Drawing.Point(332, 4);
            spinEdit_Cesareas.Name = "spinEdit_Cesareas";
            spinEdit_Cesareas.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            spinEdit_Cesareas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEdit_Cesareas.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            spinEdit_Cesareas.Properties.Mask.EditMask = "n0";
            spinEdit_Cesareas.Properties.Mask.SaveLiteral = false;
            spinEdit_Cesareas.Properties.Mask.ShowPlaceHolders = false;
            spinEdit_Cesareas.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            spinEdit_Cesareas.Size = new System.Drawing.Size(91, 20);
            spinEdit_Cesareas.StyleController = layoutControl2;
            spinEdit_Cesareas.TabIndex = 3;
            // 
            // spinEdit_Abortos
            // 
            spinEdit_Abortos.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_Abortos.Location = new System.Drawing.Point(115, 4);
            spinEdit_Abortos.Name = "spinEdit_Abortos";
            spinEdit_Abortos.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            spinEdit_Abortos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEdit_Abortos.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            spinEdit_Abortos.Properties.Mask.EditMask = "n0";
            spinEdit_Abortos.Properties.Mask.SaveLiteral = false;
            spinEdit_Abortos.Properties.Mask.ShowPlaceHolders = false;
            spinEdit_Abortos.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            spinEdit_Abortos.Size = new System.Drawing.Size(93, 20);
            spinEdit_Abortos.StyleController = layoutControl2;
            spinEdit_Abortos.TabIndex = 1;
            // 
            // spinEdit_Partos
            // 
            spinEdit_Partos.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_Partos.Location = new System.Drawing.Point(222, 4);
            spinEdit_Partos.Name = "spinEdit_Partos";
            spinEdit_Partos.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            spinEdit_Partos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEdit_Partos.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            spinEdit_Partos.Properties.Mask.EditMask = "n0";
            spinEdit_Partos.Properties.Mask.SaveLiteral = false;
            spinEdit_Partos.Properties.Mask.ShowPlaceHolders = false;
            spinEdit_Partos.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            spinEdit_Partos.Size = new System.Drawing.Size(96, 20);
            spinEdit_Partos.StyleController = layoutControl2;
            spinEdit_Partos.TabIndex = 2;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = "Root";
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem12,
            layoutControlItem16,
            layoutControlItem10,
            layoutControlItem9,
            layoutControlItem11});
            layoutControlGroup2.Name = "Root";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup2.Size = new System.Drawing.Size(427, 132);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem12.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem12.Control = spinEdit_Gestaciones;
            layoutControlItem12.CustomizationFormText = "G";
            layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(101, 24);
            layoutControlItem12.Text = "G";
            layoutControlItem12.TextSize = new System.Drawing.Size(7, 13);
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = groupBox2;
            layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            layoutControlItem16.Location = new System.Drawing.Point(0, 24);
            layoutControlItem16.MaxSize = new System.Drawing.Size(0, 104);
            layoutControlItem16.MinSize = new System.Drawing.Size(104, 104);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(423, 104);
            layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem10.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem10.Control = spinEdit_Cesareas;
            layoutControlItem10.CustomizationFormText = "C";
            layoutControlItem10.Location = new System.Drawing.Point(318, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(105, 24);
            layoutControlItem10.Text = "C";
            layoutControlItem10.TextSize = new System.Drawing.Size(7, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem9.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem9.Control = spinEdit_Abortos;
            layoutControlItem9.CustomizationFormText = "A";
            layoutControlItem9.Location = new System.Drawing.Point(101, 0);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(107, 24);
            layoutControlItem9.Text = "A";
            layoutControlItem9.TextSize = new System.Drawing.Size(7, 13);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem11.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem11.Control = spinEdit_Partos;
            layoutControlItem11.CustomizationFormText = "P";
            layoutControlItem11.Location = new System.Drawing.Point(208, 0);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(110, 24);
            layoutControlItem11.Text = "P";
            layoutControlItem11.TextSize = new System.Drawing.Size(7, 13);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem31,
            layoutControlItem15,
            layoutControlItem1,
            layoutControlItem2,
            layoutControlItem3,
            layoutControlItem4,
            layoutControlItem5,
            layoutControlItem6,
            layoutControlItem7,
            layoutControlItem8,
            layoutControlItem13,
            emptySpaceItem1});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(437, 445);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            layoutControlItem31.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem31.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem31.Control = dateEdit_FechaProbableParto;
            layoutControlItem31.CustomizationFormText = "F.P.P";
            layoutControlItem31.Location = new System.Drawing.Point(0, 0);
            layoutControlItem31.MaxSize = new System.Drawing.Size(163, 24);
            layoutControlItem31.MinSize = new System.Drawing.Size(163, 24);
            layoutControlItem31.Name = "layoutControlItem31";
            layoutControlItem31.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            layoutControlItem31.Size = new System.Drawing.Size(163, 24);
            layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem31.Text = "F.P.P";
            layoutControlItem31.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem31.TextSize = new System.Drawing.Size(26, 13);
            layoutControlItem31.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = groupBox1;
            layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            layoutControlItem15.Location = new System.Drawing.Point(0, 24);
            layoutControlItem15.MaxSize = new System.Drawing.Size(0, 156);
            layoutControlItem15.MinSize = new System.Drawing.Size(104, 156);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(437, 156);
            layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = checkEdit_Malformaciones;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 203);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(214, 23);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = checkEdit_Isoinmunizacion;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(214, 203);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(223, 23);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = checkEdit_Intergenesia;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new System.Drawing.Point(0, 180);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(214, 23);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = checkEdit_PartoPrematuro;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new System.Drawing.Point(214, 180);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(223, 23);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem5.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem5.Control = checkEdit_AtencionPrenatal;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new System.Drawing.Point(0, 226);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(195, 24);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem6.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem6.Control = spinEdit_PrenatalNoConsultas;
            layoutControlItem6.CustomizationFormText = "No. de Consultas";
            layoutControlItem6.Location = new System.Drawing.Point(195, 226);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(242, 24);
            layoutControlItem6.Text = "No. de Consultas";
            layoutControlItem6.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem7.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem7.Control = textEdit_MedicacionGestacional;
            layoutControlItem7.CustomizationFormText = "Medicación Gestacional";
            layoutControlItem7.Location = new System.Drawing.Point(0, 250);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(437, 24);
            layoutControlItem7.Text = "Medicación Gestacional";
            layoutControlItem7.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem8.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem8.Control = textEdit_ExamenesComplementarios;
            layoutControlItem8.CustomizationFormText = "Examenes Complementarios";
            layoutControlItem8.Location = new System.Drawing.Point(0, 274);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(437, 24);
            layoutControlItem8.Text = "Examenes Complementarios";
            layoutControlItem8.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = memoEdit_Observaciones;
            layoutControlItem13.CustomizationFormText = "Observaciones";
            layoutControlItem13.Location = new System.Drawing.Point(0, 298);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(437, 147);
            layoutControlItem13.Text = "Observaciones";
            layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem13.TextSize = new System.Drawing.Size(134, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(163, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(274, 24);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // CtrlObstetricos
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "CtrlObstetricos";
            Padding = new System.Windows.Forms.Padding(2);
            Size = new System.Drawing.Size(441, 449);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)memoEdit_Observaciones.Properties).EndInit();
            ((ISupportInitialize)textEdit_ExamenesComplementarios.Properties).EndInit();
            ((ISupportInitialize)textEdit_MedicacionGestacional.Properties).EndInit();
            ((ISupportInitialize)spinEdit_PrenatalNoConsultas.Properties).EndInit();
            ((ISupportInitialize)checkEdit_AtencionPrenatal.Properties).EndInit();
            ((ISupportInitialize)checkEdit_PartoPrematuro.Properties).EndInit();
            ((ISupportInitialize)checkEdit_Intergenesia.Properties).EndInit();
            ((ISupportInitialize)checkEdit_Isoinmunizacion.Properties).EndInit();
            ((ISupportInitialize)checkEdit_Malformaciones.Properties).EndInit();
            ((ISupportInitialize)dateEdit_FechaProbableParto.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_FechaProbableParto.Properties).EndInit();
            groupBox1.ResumeLayout(false);
            ((ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            ((ISupportInitialize)layoutControl3).EndInit();
            layoutControl3.ResumeLayout(false);
            ((ISupportInitialize)spinEdit_Viven.Properties).EndInit();
            ((ISupportInitialize)spinEdit_Muerto1raSemana.Properties).EndInit();
            ((ISupportInitialize)spinEdit_NacidosMuertos.Properties).EndInit();
            ((ISupportInitialize)spinEdit_NacidosVivos.Properties).EndInit();
            ((ISupportInitialize)spinEdit_MuertoDespues1raSemana.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup3).EndInit();
            ((ISupportInitialize)layoutControlItem17).EndInit();
            ((ISupportInitialize)layoutControlItem18).EndInit();
            ((ISupportInitialize)layoutControlItem19).EndInit();
            ((ISupportInitialize)layoutControlItem21).EndInit();
            ((ISupportInitialize)layoutControlItem20).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)spinEdit_Gestaciones.Properties).EndInit();
            ((ISupportInitialize)spinEdit_Cesareas.Properties).EndInit();
            ((ISupportInitialize)spinEdit_Abortos.Properties).EndInit();
            ((ISupportInitialize)spinEdit_Partos.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup2).EndInit();
            ((ISupportInitialize)layoutControlItem12).EndInit();
            ((ISupportInitialize)layoutControlItem16).EndInit();
            ((ISupportInitialize)layoutControlItem10).EndInit();
            ((ISupportInitialize)layoutControlItem9).EndInit();
            ((ISupportInitialize)layoutControlItem11).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem31).EndInit();
            ((ISupportInitialize)layoutControlItem15).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ((ISupportInitialize)layoutControlItem8).EndInit();
            ((ISupportInitialize)layoutControlItem13).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Entry point for a new patient. The patient must be stored before LoadAntecedentes,
        /// because that method reads the record through _paciente.
        /// </summary>
        public void CtrlAntecedentesInit(Paciente paciente)
        {
            _paciente = paciente;

            LoadAntecedentes();

            GlobalModifiedData = false;
        }

        /// <summary>
        /// The patient must already be set, or the first line dereferences a null _paciente.
        /// </summary>
        public AntecedenteObstetrico GetAntecedentes()
        {
            // The editor values are written onto the Obstetricos value taken from the patient, and
            // that same value is returned.
            AntecedenteObstetrico objReturn = _paciente.HistoriaBasica.Antecedentes.Obstetricos;

            // A null date editor value goes through Functions.GetDateFromDateTimeEdit, because the
            // date editor allows null input.
            objReturn.FPP = Functions.GetDateFromDateTimeEdit(dateEdit_FechaProbableParto);

            // Each count editor accepts nulls and whole numbers from 0 up to 20, so each value
            // goes through the same conversion helper. For example, a box showing 3 yields 3.
            objReturn.Gestaciones = Functions.GetIntFromSpinEdit(spinEdit_Gestaciones);
            objReturn.Abortos = Functions.GetIntFromSpinEdit(spinEdit_Abortos);
            objReturn.Partos = Functions.GetIntFromSpinEdit(spinEdit_Partos);
            objReturn.Cesarias = Functions.GetIntFromSpinEdit(spinEdit_Cesareas);
            objReturn.NacidosVivos = Functions.GetIntFromSpinEdit(spinEdit_NacidosVivos);
            objReturn.NacidosMuertos = Functions.GetIntFromSpinEdit(spinEdit_NacidosMuertos);
            objReturn.Viven = Functions.GetIntFromSpinEdit(spinEdit_Viven);
            objReturn.Muertos1raSemana = Functions.GetIntFromSpinEdit(spinEdit_Muerto1raSemana);
            objReturn.MuertosDespues1raSemana = Functions.GetIntFromSpinEdit(spinEdit_MuertoDespues1raSemana);

            // The four risk factors are plain checkbox states with no conversion.
            objReturn.Intergenesia = checkEdit_Intergenesia.Checked;
            objReturn.Malformaciones = checkEdit_Malformaciones.Checked;
            objReturn.PartoPrematuro = checkEdit_PartoPrematuro.Checked;
            objReturn.Isoinmunizacion = checkEdit_Isoinmunizacion.Checked;

            objReturn.AtencionPrenatal = checkEdit_AtencionPrenatal.Checked;
            // The consultation count uses its own editor, whose upper limit is 99 rather than 20.
            objReturn.NoConsultasPrenatales = Functions.GetIntFromSpinEdit(spinEdit_PrenatalNoConsultas);

            // Free text is copied as typed; the editors' MaxLength caps it at 200, 200 and 1000
            // characters.
            objReturn.MedicacionGestacional = textEdit_MedicacionGestacional.Text;
            objReturn.ExamenesComplementarios = textEdit_ExamenesComplementarios.Text;
            objReturn.Observaciones = memoEdit_Observaciones.Text;

            return objReturn;
        }

        /// <summary>
        /// Fills every editor from the stored record, the reverse of GetAntecedentes, and can be
        /// called again to discard edits.
        /// </summary>
        public void LoadAntecedentes()
        {
            AntecedenteObstetrico antece = _paciente.HistoriaBasica.Antecedentes.Obstetricos;

            // The stored date and counts pass through Functions helpers before being placed in
            // editors that accept null.
            dateEdit_FechaProbableParto.EditValue = Functions.GetDateFromProperty(antece.FPP);

            spinEdit_Gestaciones.EditValue = Functions.GetIntFromProperty(antece.Gestaciones);
            spinEdit_Abortos.EditValue = Functions.GetIntFromProperty(antece.Abortos);
            spinEdit_Partos.EditValue = Functions.GetIntFromProperty(antece.Partos);
            spinEdit_Cesareas.EditValue = Functions.GetIntFromProperty(antece.Cesarias);
            spinEdit_NacidosVivos.EditValue = Functions.GetIntFromProperty(antece.NacidosVivos);
            spinEdit_NacidosMuertos.EditValue = Functions.GetIntFromProperty(antece.NacidosMuertos);
            spinEdit_Viven.EditValue = Functions.GetIntFromProperty(antece.Viven);
            spinEdit_Muerto1raSemana.EditValue = Functions.GetIntFromProperty(antece.Muertos1raSemana);
            spinEdit_MuertoDespues1raSemana.EditValue = Functions.GetIntFromProperty(antece.MuertosDespues1raSemana);

            // These casts to bool need each stored flag to hold a value when the record is loaded.
            checkEdit_Intergenesia.Checked = (bool)antece.Intergenesia;
            checkEdit_Malformaciones.Checked = (bool)antece.Malformaciones;
            checkEdit_PartoPrematuro.Checked = (bool)antece.PartoPrematuro;
            checkEdit_Isoinmunizacion.Checked = (bool)antece.Isoinmunizacion;

            checkEdit_AtencionPrenatal.Checked = (bool)antece.AtencionPrenatal;
            spinEdit_PrenatalNoConsultas.EditValue = Functions.GetIntFromProperty(antece.NoConsultasPrenatales);

            textEdit_MedicacionGestacional.Text = antece.MedicacionGestacional;
            textEdit_ExamenesComplementarios.Text = antece.ExamenesComplementarios;
            memoEdit_Observaciones.Text = antece.Observaciones;

            // Resetting here means values just loaded from storage count as unmodified.
            GlobalModifiedData = false;
        }

        /// <summary>
        /// Designer container released in Dispose; it stays null unless the designer adds
        /// components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private CV.Interface.DxControls.SpinEditExt spinEdit_Viven;
        private CV.Interface.DxControls.SpinEditExt spinEdit_Muerto1raSemana;
        private CV.Interface.DxControls.SpinEditExt spinEdit_NacidosMuertos;
        private CV.Interface.DxControls.SpinEditExt spinEdit_NacidosVivos;
        private CV.Interface.DxControls.SpinEditExt spinEdit_MuertoDespues1raSemana;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private CV.Interface.DxControls.SpinEditExt spinEdit_Gestaciones;
        private CV.Interface.DxControls.SpinEditExt spinEdit_Cesareas;
        private CV.Interface.DxControls.SpinEditExt spinEdit_Abortos;
        private CV.Interface.DxControls.SpinEditExt spinEdit_Partos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.DateEdit dateEdit_FechaProbableParto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.TextEdit textEdit_ExamenesComplementarios;
        private DevExpress.XtraEditors.TextEdit textEdit_MedicacionGestacional;
        private CV.Interface.DxControls.SpinEditExt spinEdit_PrenatalNoConsultas;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AtencionPrenatal;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PartoPrematuro;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Intergenesia;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Isoinmunizacion;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Malformaciones;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observaciones;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
