/*
 * Designer half of CtrlAntecedentes (with CtrlAntecedentes.cs and CtrlAntecedentes.2.cs): builds the
 * controls both halves use. Left, a tab per section of the history (heredo familiares,
 * patológicos, no patológicos with the blood type, smoking and drinking lookups, perinatales,
 * ginecológicos, obstétricos); right, the help text of the selected section and the summary.
 */
namespace CV.Interface.Controls.Pacientes
{
    partial class CtrlAntecedentes
    {
        #region Generado por el Diseñador

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer_Antecedentes = new System.Windows.Forms.SplitContainer();
            this.gc_Antecedentes = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Hereditarios = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Patologicos = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_NoPatologicos = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Perinatales = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Ginecologicos = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Obstetricos = new DevExpress.XtraTab.XtraTabPage();
            this.ctrHeredoFamiliares1 = new CV.Interface.Controls.Pacientes.Antecedentes.CtrHeredoFamiliares();
            this.ctrlGinecologicos1 = new CV.Interface.Controls.Pacientes.Antecedentes.CtrlGinecologicos();
            this.ctrlObstetricos1 = new CV.Interface.Controls.Pacientes.Antecedentes.CtrlObstetricos();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Ant_Patologicos = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.memoEdit_Ant_NoPatologicos = new DevExpress.XtraEditors.MemoEdit();
            this.label_TipoDeSangre = new DevExpress.XtraEditors.LabelControl();
            this.lue_TipoDeSangre = new DevExpress.XtraEditors.LookUpEdit();
            this.label_Tabaquismo = new DevExpress.XtraEditors.LabelControl();
            this.lue_Tabaquismo = new DevExpress.XtraEditors.LookUpEdit();
            this.label_Alcoholismo = new DevExpress.XtraEditors.LabelControl();
            this.lue_Alcoholismo = new DevExpress.XtraEditors.LookUpEdit();
            this.gc_Perinatales = new DevExpress.XtraEditors.GroupControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gc_Antedecentes_Resumen = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Ayuda = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Ant_Resumen = new DevExpress.XtraEditors.MemoEdit();
            this.dxErrorProvider_Apgar = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider_Silverman = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider_Ballard = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider_Capurro = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.radioGroup_Nacimiento = new DevExpress.XtraEditors.RadioGroup();
            this.label_Nacimiento = new DevExpress.XtraEditors.LabelControl();
            this.timeEdit_HoraNacimiento = new DevExpress.XtraEditors.TimeEdit();
            this.label_HoraNacimiento = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_NoGestacion = new CV.Interface.DxControls.SpinEditExt();
            this.label_NoGestacion = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_EdadGestacional = new CV.Interface.DxControls.SpinEditExt();
            this.label_EdadGestacional = new DevExpress.XtraEditors.LabelControl();
            this.textBox_UbicacionParto = new System.Windows.Forms.TextBox();
            this.label_UbicacionParto = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit_PesoAlNacer = new DevExpress.XtraEditors.CalcEdit();
            this.label_PesoAlNacer = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit_Talla = new DevExpress.XtraEditors.CalcEdit();
            this.label_Talla = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_PerimetroCefalico = new CV.Interface.DxControls.SpinEditExt();
            this.label_PerimetroCefalico = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_PerimetroToracico = new CV.Interface.DxControls.SpinEditExt();
            this.label_PerimetroToracico = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_PerimetroAbdominal = new CV.Interface.DxControls.SpinEditExt();
            this.label_PerimetroAbdominal = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Apgar = new CV.Interface.DxControls.SpinEditExt();
            this.label_Apgar = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Silverman = new CV.Interface.DxControls.SpinEditExt();
            this.label_Silverman = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Ballard = new CV.Interface.DxControls.SpinEditExt();
            this.label_Ballard = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Capurro = new CV.Interface.DxControls.SpinEditExt();
            this.label_Capurro = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Anestesia = new DevExpress.XtraEditors.CheckEdit();
            this.textBox_RazonAnestesia = new System.Windows.Forms.TextBox();
            this.label_RazonAnestesia = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_ApneaNeonatal = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Convulsiones = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Ictericia = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Cianosis = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Hemorragias = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit_Complicaciones = new DevExpress.XtraEditors.MemoEdit();
            this.label_Complicaciones = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Observaciones = new DevExpress.XtraEditors.MemoEdit();
            this.label_Observaciones = new DevExpress.XtraEditors.LabelControl();
            this.splitContainer_Antecedentes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Antecedentes)).BeginInit();
            this.gc_Antecedentes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage_Hereditarios.SuspendLayout();
            this.xtraTabPage_Patologicos.SuspendLayout();
            this.xtraTabPage_NoPatologicos.SuspendLayout();
            this.xtraTabPage_Perinatales.SuspendLayout();
            this.xtraTabPage_Ginecologicos.SuspendLayout();
            this.xtraTabPage_Obstetricos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Ant_Patologicos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Ant_NoPatologicos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_TipoDeSangre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Tabaquismo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Alcoholismo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Perinatales)).BeginInit();
            this.gc_Perinatales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Antedecentes_Resumen)).BeginInit();
            this.gc_Antedecentes_Resumen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Ayuda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Ant_Resumen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider_Apgar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider_Silverman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider_Ballard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider_Capurro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Nacimiento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_HoraNacimiento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_NoGestacion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_EdadGestacional.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_PesoAlNacer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_Talla.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PerimetroCefalico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PerimetroToracico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PerimetroAbdominal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Apgar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Silverman.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ballard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Capurro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Anestesia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ApneaNeonatal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Convulsiones.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ictericia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cianosis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Hemorragias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Complicaciones.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observaciones.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Nacimiento
            // 
            this.label_Nacimiento.Location = new System.Drawing.Point(6, 11);
            this.label_Nacimiento.Name = "label_Nacimiento";
            this.label_Nacimiento.Size = new System.Drawing.Size(134, 13);
            this.label_Nacimiento.Text = "Nacimiento";
            // 
            // radioGroup_Nacimiento
            // 
            this.radioGroup_Nacimiento.Location = new System.Drawing.Point(150, 8);
            this.radioGroup_Nacimiento.Name = "radioGroup_Nacimiento";
            this.radioGroup_Nacimiento.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Parto", "Parto"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Cesárea", "Cesárea")});
            this.radioGroup_Nacimiento.Size = new System.Drawing.Size(300, 26);
            this.radioGroup_Nacimiento.SelectedIndexChanged += new System.EventHandler(this.RadioGroupNacimientoSelectedIndexChanged);
            // 
            // label_HoraNacimiento
            // 
            this.label_HoraNacimiento.Location = new System.Drawing.Point(6, 43);
            this.label_HoraNacimiento.Name = "label_HoraNacimiento";
            this.label_HoraNacimiento.Size = new System.Drawing.Size(134, 13);
            this.label_HoraNacimiento.Text = "Hora de nacimiento";
            // 
            // timeEdit_HoraNacimiento
            // 
            this.timeEdit_HoraNacimiento.Location = new System.Drawing.Point(150, 40);
            this.timeEdit_HoraNacimiento.Name = "timeEdit_HoraNacimiento";
            this.timeEdit_HoraNacimiento.Size = new System.Drawing.Size(100, 20);
            this.timeEdit_HoraNacimiento.EditValueChanged += new System.EventHandler(this.TimeEditHoraNacimientoEditValueChanged);
            // 
            // label_NoGestacion
            // 
            this.label_NoGestacion.Location = new System.Drawing.Point(6, 67);
            this.label_NoGestacion.Name = "label_NoGestacion";
            this.label_NoGestacion.Size = new System.Drawing.Size(134, 13);
            this.label_NoGestacion.Text = "No. de gestación";
            // 
            // spinEdit_NoGestacion
            // 
            this.spinEdit_NoGestacion.Location = new System.Drawing.Point(150, 64);
            this.spinEdit_NoGestacion.Name = "spinEdit_NoGestacion";
            this.spinEdit_NoGestacion.Properties.IsFloatValue = false;
            this.spinEdit_NoGestacion.Size = new System.Drawing.Size(70, 20);
            this.spinEdit_NoGestacion.EditValueChanged += new System.EventHandler(this.SpinEditNoGestacionEditValueChanged);
            // 
            // label_EdadGestacional
            // 
            this.label_EdadGestacional.Location = new System.Drawing.Point(6, 91);
            this.label_EdadGestacional.Name = "label_EdadGestacional";
            this.label_EdadGestacional.Size = new System.Drawing.Size(134, 13);
            this.label_EdadGestacional.Text = "Edad gestacional (semanas)";
            // 
            // spinEdit_EdadGestacional
            // 
            this.spinEdit_EdadGestacional.Location = new System.Drawing.Point(150, 88);
            this.spinEdit_EdadGestacional.Name = "spinEdit_EdadGestacional";
            this.spinEdit_EdadGestacional.Properties.IsFloatValue = false;
            this.spinEdit_EdadGestacional.Size = new System.Drawing.Size(70, 20);
            this.spinEdit_EdadGestacional.EditValueChanged += new System.EventHandler(this.SpinEditEdadGestacionalEditValueChanged);
            // 
            // label_UbicacionParto
            // 
            this.label_UbicacionParto.Location = new System.Drawing.Point(6, 115);
            this.label_UbicacionParto.Name = "label_UbicacionParto";
            this.label_UbicacionParto.Size = new System.Drawing.Size(134, 13);
            this.label_UbicacionParto.Text = "Lugar del parto";
            // 
            // textBox_UbicacionParto
            // 
            this.textBox_UbicacionParto.Location = new System.Drawing.Point(150, 112);
            this.textBox_UbicacionParto.Name = "textBox_UbicacionParto";
            this.textBox_UbicacionParto.MaxLength = 100;
            this.textBox_UbicacionParto.Size = new System.Drawing.Size(300, 20);
            this.textBox_UbicacionParto.TextChanged += new System.EventHandler(this.TextBoxUbicacionPartoTextChanged);
            // 
            // label_PesoAlNacer
            // 
            this.label_PesoAlNacer.Location = new System.Drawing.Point(6, 139);
            this.label_PesoAlNacer.Name = "label_PesoAlNacer";
            this.label_PesoAlNacer.Size = new System.Drawing.Size(134, 13);
            this.label_PesoAlNacer.Text = "Peso al nacer (kg)";
            // 
            // calcEdit_PesoAlNacer
            // 
            this.calcEdit_PesoAlNacer.Location = new System.Drawing.Point(150, 136);
            this.calcEdit_PesoAlNacer.Name = "calcEdit_PesoAlNacer";
            this.calcEdit_PesoAlNacer.Size = new System.Drawing.Size(100, 20);
            this.calcEdit_PesoAlNacer.EditValueChanged += new System.EventHandler(this.CalcEditPesoAlNacerEditValueChanged);
            // 
            // label_Talla
            // 
            this.label_Talla.Location = new System.Drawing.Point(6, 163);
            this.label_Talla.Name = "label_Talla";
            this.label_Talla.Size = new System.Drawing.Size(134, 13);
            this.label_Talla.Text = "Talla al nacer (cm)";
            // 
            // calcEdit_Talla
            // 
            this.calcEdit_Talla.Location = new System.Drawing.Point(150, 160);
            this.calcEdit_Talla.Name = "calcEdit_Talla";
            this.calcEdit_Talla.Size = new System.Drawing.Size(100, 20);
            this.calcEdit_Talla.EditValueChanged += new System.EventHandler(this.CalcEditTallaEditValueChanged);
            // 
            // label_PerimetroCefalico
            // 
            this.label_PerimetroCefalico.Location = new System.Drawing.Point(6, 187);
            this.label_PerimetroCefalico.Name = "label_PerimetroCefalico";
            this.label_PerimetroCefalico.Size = new System.Drawing.Size(134, 13);
            this.label_PerimetroCefalico.Text = "Perímetro cefálico (cm)";
            // 
            // spinEdit_PerimetroCefalico
            // 
            this.spinEdit_PerimetroCefalico.Location = new System.Drawing.Point(150, 184);
            this.spinEdit_PerimetroCefalico.Name = "spinEdit_PerimetroCefalico";
            this.spinEdit_PerimetroCefalico.Size = new System.Drawing.Size(70, 20);
            this.spinEdit_PerimetroCefalico.EditValueChanged += new System.EventHandler(this.SpinEditPerimetroCefalicoEditValueChanged);
            // 
            // label_PerimetroToracico
            // 
            this.label_PerimetroToracico.Location = new System.Drawing.Point(6, 211);
            this.label_PerimetroToracico.Name = "label_PerimetroToracico";
            this.label_PerimetroToracico.Size = new System.Drawing.Size(134, 13);
            this.label_PerimetroToracico.Text = "Perímetro torácico (cm)";
            // 
            // spinEdit_PerimetroToracico
            // 
            this.spinEdit_PerimetroToracico.Location = new System.Drawing.Point(150, 208);
            this.spinEdit_PerimetroToracico.Name = "spinEdit_PerimetroToracico";
            this.spinEdit_PerimetroToracico.Size = new System.Drawing.Size(70, 20);
            this.spinEdit_PerimetroToracico.EditValueChanged += new System.EventHandler(this.SpinEditPerimetroToracicoEditValueChanged);
            // 
            // label_PerimetroAbdominal
            // 
            this.label_PerimetroAbdominal.Location = new System.Drawing.Point(6, 235);
            this.label_PerimetroAbdominal.Name = "label_PerimetroAbdominal";
            this.label_PerimetroAbdominal.Size = new System.Drawing.Size(134, 13);
            this.label_PerimetroAbdominal.Text = "Perímetro abdominal (cm)";
            // 
            // spinEdit_PerimetroAbdominal
            // 
            this.spinEdit_PerimetroAbdominal.Location = new System.Drawing.Point(150, 232);
            this.spinEdit_PerimetroAbdominal.Name = "spinEdit_PerimetroAbdominal";
            this.spinEdit_PerimetroAbdominal.Size = new System.Drawing.Size(70, 20);
            this.spinEdit_PerimetroAbdominal.EditValueChanged += new System.EventHandler(this.SpinEditPerimetroAbdominalEditValueChanged);
            // 
            // label_Apgar
            // 
            this.label_Apgar.Location = new System.Drawing.Point(480, 11);
            this.label_Apgar.Name = "label_Apgar";
            this.label_Apgar.Size = new System.Drawing.Size(134, 13);
            this.label_Apgar.Text = "Apgar";
            // 
            // spinEdit_Apgar
            // 
            this.spinEdit_Apgar.Location = new System.Drawing.Point(620, 8);
            this.spinEdit_Apgar.Name = "spinEdit_Apgar";
            this.spinEdit_Apgar.Properties.IsFloatValue = false;
            this.spinEdit_Apgar.Size = new System.Drawing.Size(70, 20);
            this.spinEdit_Apgar.EditValueChanged += new System.EventHandler(this.SpinEditApgarEditValueChanged);
            this.spinEdit_Apgar.Leave += new System.EventHandler(this.SpinEditApgarLeave);
            // 
            // label_Silverman
            // 
            this.label_Silverman.Location = new System.Drawing.Point(480, 35);
            this.label_Silverman.Name = "label_Silverman";
            this.label_Silverman.Size = new System.Drawing.Size(134, 13);
            this.label_Silverman.Text = "Silverman Anderson";
            // 
            // spinEdit_Silverman
            // 
            this.spinEdit_Silverman.Location = new System.Drawing.Point(620, 32);
            this.spinEdit_Silverman.Name = "spinEdit_Silverman";
            this.spinEdit_Silverman.Properties.IsFloatValue = false;
            this.spinEdit_Silverman.Size = new System.Drawing.Size(70, 20);
            this.spinEdit_Silverman.EditValueChanged += new System.EventHandler(this.SpinEditSilvermanEditValueChanged);
            this.spinEdit_Silverman.Leave += new System.EventHandler(this.SpinEditSilvermanLeave);
            // 
            // label_Ballard
            // 
            this.label_Ballard.Location = new System.Drawing.Point(480, 59);
            this.label_Ballard.Name = "label_Ballard";
            this.label_Ballard.Size = new System.Drawing.Size(134, 13);
            this.label_Ballard.Text = "Ballard";
            // 
            // spinEdit_Ballard
            // 
            this.spinEdit_Ballard.Location = new System.Drawing.Point(620, 56);
            this.spinEdit_Ballard.Name = "spinEdit_Ballard";
            this.spinEdit_Ballard.Properties.IsFloatValue = false;
            this.spinEdit_Ballard.Properties.MinValue = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.spinEdit_Ballard.Properties.MaxValue = new decimal(new int[] { 50, 0, 0, 0 });
            this.spinEdit_Ballard.Size = new System.Drawing.Size(70, 20);
            this.spinEdit_Ballard.EditValueChanged += new System.EventHandler(this.SpinEditBallardEditValueChanged);
            this.spinEdit_Ballard.Leave += new System.EventHandler(this.SpinEditBallardLeave);
            // 
            // label_Capurro
            // 
            this.label_Capurro.Location = new System.Drawing.Point(480, 83);
            this.label_Capurro.Name = "label_Capurro";
            this.label_Capurro.Size = new System.Drawing.Size(134, 13);
            this.label_Capurro.Text = "Capurro";
            // 
            // spinEdit_Capurro
            // 
            this.spinEdit_Capurro.Location = new System.Drawing.Point(620, 80);
            this.spinEdit_Capurro.Name = "spinEdit_Capurro";
            this.spinEdit_Capurro.Properties.IsFloatValue = false;
            this.spinEdit_Capurro.Size = new System.Drawing.Size(70, 20);
            this.spinEdit_Capurro.EditValueChanged += new System.EventHandler(this.SpinEditCapurroEditValueChanged);
            this.spinEdit_Capurro.Leave += new System.EventHandler(this.SpinEditCapurroLeave);
            // 
            // checkEdit_Anestesia
            // 
            this.checkEdit_Anestesia.Location = new System.Drawing.Point(480, 108);
            this.checkEdit_Anestesia.Name = "checkEdit_Anestesia";
            this.checkEdit_Anestesia.Properties.Caption = "Anestesia";
            this.checkEdit_Anestesia.Size = new System.Drawing.Size(200, 19);
            this.checkEdit_Anestesia.CheckedChanged += new System.EventHandler(this.CheckEditAnestesiaCheckedChanged);
            // 
            // label_RazonAnestesia
            // 
            this.label_RazonAnestesia.Location = new System.Drawing.Point(480, 135);
            this.label_RazonAnestesia.Name = "label_RazonAnestesia";
            this.label_RazonAnestesia.Size = new System.Drawing.Size(134, 13);
            this.label_RazonAnestesia.Text = "Razón";
            // 
            // textBox_RazonAnestesia
            // 
            this.textBox_RazonAnestesia.Location = new System.Drawing.Point(620, 132);
            this.textBox_RazonAnestesia.Name = "textBox_RazonAnestesia";
            this.textBox_RazonAnestesia.Enabled = false;
            this.textBox_RazonAnestesia.MaxLength = 200;
            this.textBox_RazonAnestesia.Size = new System.Drawing.Size(240, 20);
            // 
            // checkEdit_ApneaNeonatal
            // 
            this.checkEdit_ApneaNeonatal.Location = new System.Drawing.Point(480, 160);
            this.checkEdit_ApneaNeonatal.Name = "checkEdit_ApneaNeonatal";
            this.checkEdit_ApneaNeonatal.Properties.Caption = "Apnea neonatal";
            this.checkEdit_ApneaNeonatal.Size = new System.Drawing.Size(130, 19);
            this.checkEdit_ApneaNeonatal.CheckedChanged += new System.EventHandler(this.CheckEditApneaNeonatalCheckedChanged);
            // 
            // checkEdit_Convulsiones
            // 
            this.checkEdit_Convulsiones.Location = new System.Drawing.Point(620, 160);
            this.checkEdit_Convulsiones.Name = "checkEdit_Convulsiones";
            this.checkEdit_Convulsiones.Properties.Caption = "Convulsiones";
            this.checkEdit_Convulsiones.Size = new System.Drawing.Size(120, 19);
            this.checkEdit_Convulsiones.CheckedChanged += new System.EventHandler(this.CheckEditConvulsionesCheckedChanged);
            // 
            // checkEdit_Ictericia
            // 
            this.checkEdit_Ictericia.Location = new System.Drawing.Point(750, 160);
            this.checkEdit_Ictericia.Name = "checkEdit_Ictericia";
            this.checkEdit_Ictericia.Properties.Caption = "Ictericia";
            this.checkEdit_Ictericia.Size = new System.Drawing.Size(110, 19);
            this.checkEdit_Ictericia.CheckedChanged += new System.EventHandler(this.CheckEditIctericiaCheckedChanged);
            // 
            // checkEdit_Cianosis
            // 
            this.checkEdit_Cianosis.Location = new System.Drawing.Point(480, 184);
            this.checkEdit_Cianosis.Name = "checkEdit_Cianosis";
            this.checkEdit_Cianosis.Properties.Caption = "Cianosis";
            this.checkEdit_Cianosis.Size = new System.Drawing.Size(130, 19);
            this.checkEdit_Cianosis.CheckedChanged += new System.EventHandler(this.CheckEditCianosisCheckedChanged);
            // 
            // checkEdit_Hemorragias
            // 
            this.checkEdit_Hemorragias.Location = new System.Drawing.Point(620, 184);
            this.checkEdit_Hemorragias.Name = "checkEdit_Hemorragias";
            this.checkEdit_Hemorragias.Properties.Caption = "Hemorragias";
            this.checkEdit_Hemorragias.Size = new System.Drawing.Size(120, 19);
            this.checkEdit_Hemorragias.CheckedChanged += new System.EventHandler(this.CheckEditHemorragiasCheckedChanged);
            // 
            // label_Complicaciones
            // 
            this.label_Complicaciones.Location = new System.Drawing.Point(10, 260);
            this.label_Complicaciones.Name = "label_Complicaciones";
            this.label_Complicaciones.Size = new System.Drawing.Size(134, 13);
            this.label_Complicaciones.Text = "Complicaciones";
            // 
            // memoEdit_Complicaciones
            // 
            this.memoEdit_Complicaciones.Location = new System.Drawing.Point(10, 276);
            this.memoEdit_Complicaciones.Name = "memoEdit_Complicaciones";
            this.memoEdit_Complicaciones.Properties.MaxLength = 1000;
            this.memoEdit_Complicaciones.Size = new System.Drawing.Size(420, 60);
            this.memoEdit_Complicaciones.EditValueChanged += new System.EventHandler(this.MemoEditComplicacionesEditValueChanged);
            // 
            // label_Observaciones
            // 
            this.label_Observaciones.Location = new System.Drawing.Point(440, 260);
            this.label_Observaciones.Name = "label_Observaciones";
            this.label_Observaciones.Size = new System.Drawing.Size(134, 13);
            this.label_Observaciones.Text = "Observaciones";
            // 
            // memoEdit_Observaciones
            // 
            this.memoEdit_Observaciones.Location = new System.Drawing.Point(440, 276);
            this.memoEdit_Observaciones.Name = "memoEdit_Observaciones";
            this.memoEdit_Observaciones.Properties.MaxLength = 1000;
            this.memoEdit_Observaciones.Size = new System.Drawing.Size(420, 60);
            this.memoEdit_Observaciones.EditValueChanged += new System.EventHandler(this.MemoEditObservacionesEditValueChanged);
            // 
            // panelControl2
            // 
            this.panelControl2.AutoScroll = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.label_Nacimiento);
            this.panelControl2.Controls.Add(this.label_HoraNacimiento);
            this.panelControl2.Controls.Add(this.label_NoGestacion);
            this.panelControl2.Controls.Add(this.label_EdadGestacional);
            this.panelControl2.Controls.Add(this.label_UbicacionParto);
            this.panelControl2.Controls.Add(this.label_PesoAlNacer);
            this.panelControl2.Controls.Add(this.label_Talla);
            this.panelControl2.Controls.Add(this.label_PerimetroCefalico);
            this.panelControl2.Controls.Add(this.label_PerimetroToracico);
            this.panelControl2.Controls.Add(this.label_PerimetroAbdominal);
            this.panelControl2.Controls.Add(this.label_Apgar);
            this.panelControl2.Controls.Add(this.label_Silverman);
            this.panelControl2.Controls.Add(this.label_Ballard);
            this.panelControl2.Controls.Add(this.label_Capurro);
            this.panelControl2.Controls.Add(this.label_RazonAnestesia);
            this.panelControl2.Controls.Add(this.label_Complicaciones);
            this.panelControl2.Controls.Add(this.label_Observaciones);
            this.panelControl2.Controls.Add(this.radioGroup_Nacimiento);
            this.panelControl2.Controls.Add(this.timeEdit_HoraNacimiento);
            this.panelControl2.Controls.Add(this.spinEdit_NoGestacion);
            this.panelControl2.Controls.Add(this.spinEdit_EdadGestacional);
            this.panelControl2.Controls.Add(this.textBox_UbicacionParto);
            this.panelControl2.Controls.Add(this.calcEdit_PesoAlNacer);
            this.panelControl2.Controls.Add(this.calcEdit_Talla);
            this.panelControl2.Controls.Add(this.spinEdit_PerimetroCefalico);
            this.panelControl2.Controls.Add(this.spinEdit_PerimetroToracico);
            this.panelControl2.Controls.Add(this.spinEdit_PerimetroAbdominal);
            this.panelControl2.Controls.Add(this.spinEdit_Apgar);
            this.panelControl2.Controls.Add(this.spinEdit_Silverman);
            this.panelControl2.Controls.Add(this.spinEdit_Ballard);
            this.panelControl2.Controls.Add(this.spinEdit_Capurro);
            this.panelControl2.Controls.Add(this.checkEdit_Anestesia);
            this.panelControl2.Controls.Add(this.textBox_RazonAnestesia);
            this.panelControl2.Controls.Add(this.checkEdit_ApneaNeonatal);
            this.panelControl2.Controls.Add(this.checkEdit_Convulsiones);
            this.panelControl2.Controls.Add(this.checkEdit_Ictericia);
            this.panelControl2.Controls.Add(this.checkEdit_Cianosis);
            this.panelControl2.Controls.Add(this.checkEdit_Hemorragias);
            this.panelControl2.Controls.Add(this.memoEdit_Complicaciones);
            this.panelControl2.Controls.Add(this.memoEdit_Observaciones);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.TabIndex = 0;
            // 
            // gc_Perinatales
            // 
            this.gc_Perinatales.Controls.Add(this.panelControl2);
            this.gc_Perinatales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Perinatales.Name = "gc_Perinatales";
            this.gc_Perinatales.Text = "Antecedentes Perinatales";
            // 
            // memoEdit_Ant_Patologicos
            // 
            this.memoEdit_Ant_Patologicos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Ant_Patologicos.Name = "memoEdit_Ant_Patologicos";
            this.memoEdit_Ant_Patologicos.LostFocus += new System.EventHandler(this.MemoEditAntPatologicosLostFocus);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.memoEdit_Ant_Patologicos);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "Antecedentes Personales Patológicos";
            // 
            // label_TipoDeSangre
            // 
            this.label_TipoDeSangre.Location = new System.Drawing.Point(10, 11);
            this.label_TipoDeSangre.Name = "label_TipoDeSangre";
            this.label_TipoDeSangre.Size = new System.Drawing.Size(120, 13);
            this.label_TipoDeSangre.Text = "Tipo de sangre";
            // 
            // lue_TipoDeSangre
            // 
            this.lue_TipoDeSangre.Location = new System.Drawing.Point(136, 8);
            this.lue_TipoDeSangre.Name = "lue_TipoDeSangre";
            this.lue_TipoDeSangre.Properties.NullText = "";
            this.lue_TipoDeSangre.Size = new System.Drawing.Size(200, 20);
            this.lue_TipoDeSangre.EditValueChanged += new System.EventHandler(this.LueTipoDeSangreEditValueChanged);
            // 
            // label_Tabaquismo
            // 
            this.label_Tabaquismo.Location = new System.Drawing.Point(10, 35);
            this.label_Tabaquismo.Name = "label_Tabaquismo";
            this.label_Tabaquismo.Size = new System.Drawing.Size(120, 13);
            this.label_Tabaquismo.Text = "Tabaquismo";
            // 
            // lue_Tabaquismo
            // 
            this.lue_Tabaquismo.Location = new System.Drawing.Point(136, 32);
            this.lue_Tabaquismo.Name = "lue_Tabaquismo";
            this.lue_Tabaquismo.Properties.NullText = "";
            this.lue_Tabaquismo.Size = new System.Drawing.Size(200, 20);
            this.lue_Tabaquismo.EditValueChanged += new System.EventHandler(this.LueTabaquismoEditValueChanged);
            // 
            // label_Alcoholismo
            // 
            this.label_Alcoholismo.Location = new System.Drawing.Point(10, 59);
            this.label_Alcoholismo.Name = "label_Alcoholismo";
            this.label_Alcoholismo.Size = new System.Drawing.Size(120, 13);
            this.label_Alcoholismo.Text = "Alcoholismo";
            // 
            // lue_Alcoholismo
            // 
            this.lue_Alcoholismo.Location = new System.Drawing.Point(136, 56);
            this.lue_Alcoholismo.Name = "lue_Alcoholismo";
            this.lue_Alcoholismo.Properties.NullText = "";
            this.lue_Alcoholismo.Size = new System.Drawing.Size(200, 20);
            this.lue_Alcoholismo.EditValueChanged += new System.EventHandler(this.LueAlcoholismoEditValueChanged);
            // 
            // memoEdit_Ant_NoPatologicos
            // 
            this.memoEdit_Ant_NoPatologicos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Ant_NoPatologicos.Location = new System.Drawing.Point(10, 88);
            this.memoEdit_Ant_NoPatologicos.Name = "memoEdit_Ant_NoPatologicos";
            this.memoEdit_Ant_NoPatologicos.Size = new System.Drawing.Size(520, 300);
            this.memoEdit_Ant_NoPatologicos.LostFocus += new System.EventHandler(this.MemoEditAntNoPatologicosLostFocus);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label_TipoDeSangre);
            this.panelControl1.Controls.Add(this.lue_TipoDeSangre);
            this.panelControl1.Controls.Add(this.label_Tabaquismo);
            this.panelControl1.Controls.Add(this.lue_Tabaquismo);
            this.panelControl1.Controls.Add(this.label_Alcoholismo);
            this.panelControl1.Controls.Add(this.lue_Alcoholismo);
            this.panelControl1.Controls.Add(this.memoEdit_Ant_NoPatologicos);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            // 
            // xtraTabPage_Hereditarios
            // 
            this.xtraTabPage_Hereditarios.Controls.Add(this.ctrHeredoFamiliares1);
            this.xtraTabPage_Hereditarios.Name = "xtraTabPage_Hereditarios";
            this.xtraTabPage_Hereditarios.Text = "Heredo Familiares";
            // 
            // xtraTabPage_Patologicos
            // 
            this.xtraTabPage_Patologicos.Controls.Add(this.groupControl1);
            this.xtraTabPage_Patologicos.Name = "xtraTabPage_Patologicos";
            this.xtraTabPage_Patologicos.Text = "Patológicos";
            // 
            // xtraTabPage_NoPatologicos
            // 
            this.xtraTabPage_NoPatologicos.Controls.Add(this.panelControl1);
            this.xtraTabPage_NoPatologicos.Name = "xtraTabPage_NoPatologicos";
            this.xtraTabPage_NoPatologicos.Text = "No Patológicos";
            // 
            // xtraTabPage_Perinatales
            // 
            this.xtraTabPage_Perinatales.Controls.Add(this.gc_Perinatales);
            this.xtraTabPage_Perinatales.Name = "xtraTabPage_Perinatales";
            this.xtraTabPage_Perinatales.Text = "Perinatales";
            // 
            // xtraTabPage_Ginecologicos
            // 
            this.xtraTabPage_Ginecologicos.Controls.Add(this.ctrlGinecologicos1);
            this.xtraTabPage_Ginecologicos.Name = "xtraTabPage_Ginecologicos";
            this.xtraTabPage_Ginecologicos.Text = "Ginecológicos";
            // 
            // xtraTabPage_Obstetricos
            // 
            this.xtraTabPage_Obstetricos.Controls.Add(this.ctrlObstetricos1);
            this.xtraTabPage_Obstetricos.Name = "xtraTabPage_Obstetricos";
            this.xtraTabPage_Obstetricos.Text = "Obstétricos";
            // 
            // ctrHeredoFamiliares1
            // 
            this.ctrHeredoFamiliares1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrHeredoFamiliares1.Name = "ctrHeredoFamiliares1";
            // 
            // ctrlGinecologicos1
            // 
            this.ctrlGinecologicos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlGinecologicos1.Name = "ctrlGinecologicos1";
            // 
            // ctrlObstetricos1
            // 
            this.ctrlObstetricos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlObstetricos1.Name = "ctrlObstetricos1";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Hereditarios,
            this.xtraTabPage_Patologicos,
            this.xtraTabPage_NoPatologicos,
            this.xtraTabPage_Perinatales,
            this.xtraTabPage_Ginecologicos,
            this.xtraTabPage_Obstetricos});
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_Hereditarios;
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.XtraTabControl1SelectedPageChanged);
            // 
            // gc_Antecedentes
            // 
            this.gc_Antecedentes.Controls.Add(this.xtraTabControl1);
            this.gc_Antecedentes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Antecedentes.Name = "gc_Antecedentes";
            this.gc_Antecedentes.Text = "Antecedentes";
            // 
            // memoEdit_Ayuda
            // 
            this.memoEdit_Ayuda.Dock = System.Windows.Forms.DockStyle.Top;
            this.memoEdit_Ayuda.Name = "memoEdit_Ayuda";
            this.memoEdit_Ayuda.Properties.Appearance.BackColor = System.Drawing.Color.OldLace;
            this.memoEdit_Ayuda.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_Ayuda.Properties.ReadOnly = true;
            this.memoEdit_Ayuda.Size = new System.Drawing.Size(230, 130);
            // 
            // memoEdit_Ant_Resumen
            // 
            this.memoEdit_Ant_Resumen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Ant_Resumen.Name = "memoEdit_Ant_Resumen";
            this.memoEdit_Ant_Resumen.Properties.ReadOnly = true;
            // 
            // gc_Antedecentes_Resumen
            // 
            this.gc_Antedecentes_Resumen.Controls.Add(this.memoEdit_Ant_Resumen);
            this.gc_Antedecentes_Resumen.Controls.Add(this.memoEdit_Ayuda);
            this.gc_Antedecentes_Resumen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Antedecentes_Resumen.Name = "gc_Antedecentes_Resumen";
            this.gc_Antedecentes_Resumen.Text = "Resumen";
            // 
            // splitContainer_Antecedentes
            // 
            this.splitContainer_Antecedentes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Antecedentes.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer_Antecedentes.Location = new System.Drawing.Point(2, 2);
            this.splitContainer_Antecedentes.Name = "splitContainer_Antecedentes";
            this.splitContainer_Antecedentes.Panel1.Controls.Add(this.gc_Antecedentes);
            this.splitContainer_Antecedentes.Panel2.Controls.Add(this.gc_Antedecentes_Resumen);
            this.splitContainer_Antecedentes.Size = new System.Drawing.Size(1110, 590);
            this.splitContainer_Antecedentes.SplitterDistance = 870;
            this.splitContainer_Antecedentes.TabIndex = 0;
            // 
            // dxErrorProvider_Apgar
            // 
            this.dxErrorProvider_Apgar.ContainerControl = this;
            // 
            // dxErrorProvider_Silverman
            // 
            this.dxErrorProvider_Silverman.ContainerControl = this;
            // 
            // dxErrorProvider_Ballard
            // 
            this.dxErrorProvider_Ballard.ContainerControl = this;
            // 
            // dxErrorProvider_Capurro
            // 
            this.dxErrorProvider_Capurro.ContainerControl = this;
            // 
            // CtrlAntecedentes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer_Antecedentes);
            this.Name = "CtrlAntecedentes";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(1114, 594);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observaciones.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Complicaciones.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Hemorragias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cianosis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ictericia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Convulsiones.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ApneaNeonatal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Anestesia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Capurro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ballard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Silverman.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Apgar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PerimetroAbdominal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PerimetroToracico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PerimetroCefalico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_Talla.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_PesoAlNacer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_EdadGestacional.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_NoGestacion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_HoraNacimiento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Nacimiento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider_Capurro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider_Ballard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider_Silverman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider_Apgar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Ant_Resumen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Ayuda.Properties)).EndInit();
            this.gc_Antedecentes_Resumen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_Antedecentes_Resumen)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.gc_Perinatales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_Perinatales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Alcoholismo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Tabaquismo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_TipoDeSangre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Ant_NoPatologicos.Properties)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Ant_Patologicos.Properties)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.xtraTabPage_Obstetricos.ResumeLayout(false);
            this.xtraTabPage_Ginecologicos.ResumeLayout(false);
            this.xtraTabPage_Perinatales.ResumeLayout(false);
            this.xtraTabPage_NoPatologicos.ResumeLayout(false);
            this.xtraTabPage_Patologicos.ResumeLayout(false);
            this.xtraTabPage_Hereditarios.ResumeLayout(false);
            this.xtraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.gc_Antecedentes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_Antecedentes)).EndInit();
            this.splitContainer_Antecedentes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl label_TipoDeSangre;
        private DevExpress.XtraEditors.LabelControl label_Tabaquismo;
        private DevExpress.XtraEditors.LabelControl label_Alcoholismo;
        private DevExpress.XtraEditors.LabelControl label_Nacimiento;
        private DevExpress.XtraEditors.LabelControl label_HoraNacimiento;
        private DevExpress.XtraEditors.LabelControl label_NoGestacion;
        private DevExpress.XtraEditors.LabelControl label_EdadGestacional;
        private DevExpress.XtraEditors.LabelControl label_UbicacionParto;
        private DevExpress.XtraEditors.LabelControl label_PesoAlNacer;
        private DevExpress.XtraEditors.LabelControl label_Talla;
        private DevExpress.XtraEditors.LabelControl label_PerimetroCefalico;
        private DevExpress.XtraEditors.LabelControl label_PerimetroToracico;
        private DevExpress.XtraEditors.LabelControl label_PerimetroAbdominal;
        private DevExpress.XtraEditors.LabelControl label_Apgar;
        private DevExpress.XtraEditors.LabelControl label_Silverman;
        private DevExpress.XtraEditors.LabelControl label_Ballard;
        private DevExpress.XtraEditors.LabelControl label_Capurro;
        private DevExpress.XtraEditors.LabelControl label_RazonAnestesia;
        private DevExpress.XtraEditors.LabelControl label_Complicaciones;
        private DevExpress.XtraEditors.LabelControl label_Observaciones;
    }
}
