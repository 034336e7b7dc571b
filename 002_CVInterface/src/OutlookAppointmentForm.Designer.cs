namespace CV.Interface
{
  partial class OutlookAppointmentForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelControl_Paciente = new DevExpress.XtraEditors.LabelControl();
      this.lkp_Paciente = new DevExpress.XtraEditors.LookUpEdit();
      this.labelControl_Asunto = new DevExpress.XtraEditors.LabelControl();
      this.txt_Asunto = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Ubicacion = new DevExpress.XtraEditors.LabelControl();
      this.txt_Ubicacion = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Inicio = new DevExpress.XtraEditors.LabelControl();
      this.dte_Inicio = new DevExpress.XtraEditors.DateEdit();
      this.tme_Inicio = new DevExpress.XtraEditors.TimeEdit();
      this.labelControl_Fin = new DevExpress.XtraEditors.LabelControl();
      this.dte_Fin = new DevExpress.XtraEditors.DateEdit();
      this.tme_Fin = new DevExpress.XtraEditors.TimeEdit();
      this.chk_TodoElDia = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl_Recurso = new DevExpress.XtraEditors.LabelControl();
      this.lkp_Recurso = new DevExpress.XtraEditors.LookUpEdit();
      this.labelControl_Descripcion = new DevExpress.XtraEditors.LabelControl();
      this.memo_Descripcion = new DevExpress.XtraEditors.MemoEdit();
      this.btn_Eliminar = new DevExpress.XtraEditors.SimpleButton();
      this.btn_Guardar = new DevExpress.XtraEditors.SimpleButton();
      this.btn_Cancelar = new DevExpress.XtraEditors.SimpleButton();
      this.SuspendLayout();
      // 
      // labelControl_Paciente
      // 
      this.labelControl_Paciente.Location = new System.Drawing.Point(12, 15);
      this.labelControl_Paciente.Name = "labelControl_Paciente";
      this.labelControl_Paciente.TabIndex = 0;
      this.labelControl_Paciente.Text = "Paciente:";
      // 
      // lkp_Paciente
      // 
      this.lkp_Paciente.Location = new System.Drawing.Point(90, 12);
      this.lkp_Paciente.Name = "lkp_Paciente";
      this.lkp_Paciente.Size = new System.Drawing.Size(330, 20);
      this.lkp_Paciente.TabIndex = 1;
      // 
      // labelControl_Asunto
      // 
      this.labelControl_Asunto.Location = new System.Drawing.Point(12, 45);
      this.labelControl_Asunto.Name = "labelControl_Asunto";
      this.labelControl_Asunto.TabIndex = 2;
      this.labelControl_Asunto.Text = "Asunto:";
      // 
      // txt_Asunto
      // 
      this.txt_Asunto.Location = new System.Drawing.Point(90, 42);
      this.txt_Asunto.Name = "txt_Asunto";
      this.txt_Asunto.Size = new System.Drawing.Size(330, 20);
      this.txt_Asunto.TabIndex = 3;
      // 
      // labelControl_Ubicacion
      // 
      this.labelControl_Ubicacion.Location = new System.Drawing.Point(12, 75);
      this.labelControl_Ubicacion.Name = "labelControl_Ubicacion";
      this.labelControl_Ubicacion.TabIndex = 4;
      this.labelControl_Ubicacion.Text = "Ubicación:";
      // 
      // txt_Ubicacion
      // 
      this.txt_Ubicacion.Location = new System.Drawing.Point(90, 72);
      this.txt_Ubicacion.Name = "txt_Ubicacion";
      this.txt_Ubicacion.Size = new System.Drawing.Size(330, 20);
      this.txt_Ubicacion.TabIndex = 5;
      // 
      // labelControl_Inicio
      // 
      this.labelControl_Inicio.Location = new System.Drawing.Point(12, 105);
      this.labelControl_Inicio.Name = "labelControl_Inicio";
      this.labelControl_Inicio.TabIndex = 6;
      this.labelControl_Inicio.Text = "Inicio:";
      // 
      // dte_Inicio
      // 
      this.dte_Inicio.Location = new System.Drawing.Point(90, 102);
      this.dte_Inicio.Name = "dte_Inicio";
      this.dte_Inicio.Size = new System.Drawing.Size(130, 20);
      this.dte_Inicio.TabIndex = 7;
      // 
      // tme_Inicio
      // 
      this.tme_Inicio.Location = new System.Drawing.Point(226, 102);
      this.tme_Inicio.Name = "tme_Inicio";
      this.tme_Inicio.Size = new System.Drawing.Size(100, 20);
      this.tme_Inicio.TabIndex = 8;
      // 
      // labelControl_Fin
      // 
      this.labelControl_Fin.Location = new System.Drawing.Point(12, 135);
      this.labelControl_Fin.Name = "labelControl_Fin";
      this.labelControl_Fin.TabIndex = 9;
      this.labelControl_Fin.Text = "Fin:";
      // 
      // dte_Fin
      // 
      this.dte_Fin.Location = new System.Drawing.Point(90, 132);
      this.dte_Fin.Name = "dte_Fin";
      this.dte_Fin.Size = new System.Drawing.Size(130, 20);
      this.dte_Fin.TabIndex = 10;
      // 
      // tme_Fin
      // 
      this.tme_Fin.Location = new System.Drawing.Point(226, 132);
      this.tme_Fin.Name = "tme_Fin";
      this.tme_Fin.Size = new System.Drawing.Size(100, 20);
      this.tme_Fin.TabIndex = 11;
      // 
      // chk_TodoElDia
      // 
      this.chk_TodoElDia.Location = new System.Drawing.Point(332, 132);
      this.chk_TodoElDia.Name = "chk_TodoElDia";
      this.chk_TodoElDia.Size = new System.Drawing.Size(100, 20);
      this.chk_TodoElDia.TabIndex = 12;
      this.chk_TodoElDia.Text = "Todo el día";
      this.chk_TodoElDia.CheckedChanged += new System.EventHandler(this.ChkTodoElDiaCheckedChanged);
      // 
      // labelControl_Recurso
      // 
      this.labelControl_Recurso.Location = new System.Drawing.Point(12, 165);
      this.labelControl_Recurso.Name = "labelControl_Recurso";
      this.labelControl_Recurso.TabIndex = 13;
      this.labelControl_Recurso.Text = "Agenda de:";
      // 
      // lkp_Recurso
      // 
      this.lkp_Recurso.Location = new System.Drawing.Point(90, 162);
      this.lkp_Recurso.Name = "lkp_Recurso";
      this.lkp_Recurso.Size = new System.Drawing.Size(330, 20);
      this.lkp_Recurso.TabIndex = 14;
      // 
      // labelControl_Descripcion
      // 
      this.labelControl_Descripcion.Location = new System.Drawing.Point(12, 195);
      this.labelControl_Descripcion.Name = "labelControl_Descripcion";
      this.labelControl_Descripcion.TabIndex = 15;
      this.labelControl_Descripcion.Text = "Descripción:";
      // 
      // memo_Descripcion
      // 
      this.memo_Descripcion.Location = new System.Drawing.Point(90, 192);
      this.memo_Descripcion.Name = "memo_Descripcion";
      this.memo_Descripcion.Size = new System.Drawing.Size(330, 90);
      this.memo_Descripcion.TabIndex = 16;
      // 
      // btn_Eliminar
      // 
      this.btn_Eliminar.Location = new System.Drawing.Point(12, 298);
      this.btn_Eliminar.Name = "btn_Eliminar";
      this.btn_Eliminar.Size = new System.Drawing.Size(80, 26);
      this.btn_Eliminar.TabIndex = 17;
      this.btn_Eliminar.Text = "Eliminar";
      this.btn_Eliminar.Click += new System.EventHandler(this.BtnEliminarClick);
      // 
      // btn_Guardar
      // 
      this.btn_Guardar.Location = new System.Drawing.Point(262, 298);
      this.btn_Guardar.Name = "btn_Guardar";
      this.btn_Guardar.Size = new System.Drawing.Size(80, 26);
      this.btn_Guardar.TabIndex = 18;
      this.btn_Guardar.Text = "Guardar";
      this.btn_Guardar.Click += new System.EventHandler(this.BtnGuardarClick);
      // 
      // btn_Cancelar
      // 
      this.btn_Cancelar.Location = new System.Drawing.Point(348, 298);
      this.btn_Cancelar.Name = "btn_Cancelar";
      this.btn_Cancelar.Size = new System.Drawing.Size(80, 26);
      this.btn_Cancelar.TabIndex = 19;
      this.btn_Cancelar.Text = "Cancelar";
      this.btn_Cancelar.Click += new System.EventHandler(this.BtnCancelarClick);
      // 
      // OutlookAppointmentForm
      // 
      this.AcceptButton = this.btn_Guardar;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_Cancelar;
      this.ClientSize = new System.Drawing.Size(440, 336);
      this.Controls.Add(this.labelControl_Paciente);
      this.Controls.Add(this.lkp_Paciente);
      this.Controls.Add(this.labelControl_Asunto);
      this.Controls.Add(this.txt_Asunto);
      this.Controls.Add(this.labelControl_Ubicacion);
      this.Controls.Add(this.txt_Ubicacion);
      this.Controls.Add(this.labelControl_Inicio);
      this.Controls.Add(this.dte_Inicio);
      this.Controls.Add(this.tme_Inicio);
      this.Controls.Add(this.labelControl_Fin);
      this.Controls.Add(this.dte_Fin);
      this.Controls.Add(this.tme_Fin);
      this.Controls.Add(this.chk_TodoElDia);
      this.Controls.Add(this.labelControl_Recurso);
      this.Controls.Add(this.lkp_Recurso);
      this.Controls.Add(this.labelControl_Descripcion);
      this.Controls.Add(this.memo_Descripcion);
      this.Controls.Add(this.btn_Eliminar);
      this.Controls.Add(this.btn_Guardar);
      this.Controls.Add(this.btn_Cancelar);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "OutlookAppointmentForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Cita";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl labelControl_Paciente;
    private DevExpress.XtraEditors.LookUpEdit lkp_Paciente;
    private DevExpress.XtraEditors.LabelControl labelControl_Asunto;
    private DevExpress.XtraEditors.TextEdit txt_Asunto;
    private DevExpress.XtraEditors.LabelControl labelControl_Ubicacion;
    private DevExpress.XtraEditors.TextEdit txt_Ubicacion;
    private DevExpress.XtraEditors.LabelControl labelControl_Inicio;
    private DevExpress.XtraEditors.DateEdit dte_Inicio;
    private DevExpress.XtraEditors.TimeEdit tme_Inicio;
    private DevExpress.XtraEditors.LabelControl labelControl_Fin;
    private DevExpress.XtraEditors.DateEdit dte_Fin;
    private DevExpress.XtraEditors.TimeEdit tme_Fin;
    private DevExpress.XtraEditors.CheckEdit chk_TodoElDia;
    private DevExpress.XtraEditors.LabelControl labelControl_Recurso;
    private DevExpress.XtraEditors.LookUpEdit lkp_Recurso;
    private DevExpress.XtraEditors.LabelControl labelControl_Descripcion;
    private DevExpress.XtraEditors.MemoEdit memo_Descripcion;
    private DevExpress.XtraEditors.SimpleButton btn_Eliminar;
    private DevExpress.XtraEditors.SimpleButton btn_Guardar;
    private DevExpress.XtraEditors.SimpleButton btn_Cancelar;
  }
}
