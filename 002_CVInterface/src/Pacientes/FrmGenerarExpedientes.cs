/*
 * Runs expediente-number assignment for one Medico on a BackgroundWorker and shows the outcome in
 * this dialog. Clicking Continue switches the form to a progress view and starts the worker.
 * DoWork passes the worker to MedicoDpWorkerClassService, and the progress it reports adds up into
 * a capped percentage label. RunWorkerCompleted counts only a true result as success. Both
 * outcomes leave Close as the only button.
 */
using System;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface.Services;
using CV.Services;

namespace CV.Interface.Pacientes
{
	public class FrmGenerarExpedientes : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Running total of the increments from ProgressChanged, capped at 100; increments 40, 40,
		/// 40 display 40%, 80%, then 100%.
		/// </summary>
		int _overallProgress;
		/// <summary>
		/// Set once in the constructor. It is wrapped as the worker argument and read again in
		/// DoWork for its MedicoId.
		/// </summary>
		readonly Medico _medico;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton btn_Aceptar;
		private DevExpress.XtraEditors.SimpleButton btn_Cancelar;
		private DevExpress.XtraEditors.SimpleButton btn_Cerrar;
		private DevExpress.XtraEditors.LabelControl label_ProgressBar;
		private System.Windows.Forms.Timer timer_GenerarExpediente;
		private System.ComponentModel.BackgroundWorker bgWorker_generarExpediente;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl lblPercentage;
		private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;

		public FrmGenerarExpedientes(Medico medico)
		{
			InitializeComponent();
			BrandUi();

			_medico = medico;
		}

		void BrandUi()
		{
			Icon = BrandingService.Icon;
		}

		void BtnCerrarClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		void BtnCancelarClick(object sender, EventArgs e)
		{
			bgWorker_generarExpediente.CancelAsync();
			DialogResult = DialogResult.Cancel;
		}

		void BtnAceptarClick(object sender, EventArgs e)
		{
			labelControl1.Text = "Asignando números de expedientes... \n\r\n\rNota: Este proceso puede tomar varios minutos.";
			btn_Cerrar.Focus();
			// Grows the form past its initial 113-pixel client height so the progress bar at y 117
			// and its label at y 144 become visible.
			Size = new System.Drawing.Size(500, 220);
			label_ProgressBar.Visible = true;
			progressBar.Properties.Stopped = false;
			progressBar.Visible = true;
			btn_Aceptar.Enabled = false;
			btn_Cerrar.Enabled = false;

			// Continue is disabled first, so this worker is not started a second time while it is
			// busy.
			bgWorker_generarExpediente.RunWorkerAsync(new WorkInfoMedico(_medico));
		}

		void BgWorkerGenerarExpedienteProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			// Each ProgressPercentage is treated as an increment added to the total, not as an
			// absolute percentage.
			_overallProgress = _overallProgress + e.ProgressPercentage;
			_overallProgress = _overallProgress < 100 ? _overallProgress : 100;
			lblPercentage.Text = _overallProgress + "%";
		}

		void BgWorkerGenerarExpedienteDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				var workInfo = (WorkInfoMedico) e.Argument;

				var medicoDpWorkerClassService = new MedicoDpWorkerClassService(workInfo, bgWorker_generarExpediente);
				// The service receives the worker so it can report progress; its result is read as
				// a bool on completion.
				e.Result = medicoDpWorkerClassService.AssignExpedienteNo(_medico.MedicoId);
			}
			catch (Exception exception)
			{
				// The exception is caught here, so Result stays null and completion takes the
				// failure branch.
				MessageBox.Show(string.Format("Un error se ha producido asignar los números de expedientes.{0}", exception.Message), @"Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void BgWorkerRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{

			string resultmessage;
			var result = false;
			// A null Result counts as failure.
			if (e.Result != null)
			{
				result = (bool)e.Result;
			}

			if (result)
			{
				resultmessage = "El proceso a terminado exitosamente.";
				labelControl1.ForeColor = System.Drawing.Color.Green;
				btn_Cancelar.Enabled = false;
				btn_Cancelar.Visible = false;

				btn_Aceptar.Enabled = false;
				btn_Aceptar.Visible = false;

				btn_Cerrar.Enabled = true;
				btn_Cerrar.Visible = true;

				progressBar.Properties.Stopped = true;
				progressBar.Visible = false;
				label_ProgressBar.Visible = false;
			}
			else
			{
				resultmessage = "Un error ha ocurrido durante el proceso.\n\r Por favor intentelo nuevamente.";
				labelControl1.ForeColor = System.Drawing.Color.Red;

				btn_Cancelar.Enabled = false;
				btn_Cancelar.Visible = false;

				btn_Aceptar.Enabled = false;
				btn_Aceptar.Visible = false;

				btn_Cerrar.Visible = true;
				btn_Cerrar.Enabled = true;

				progressBar.Properties.Stopped = true;
				progressBar.Visible = false;
				label_ProgressBar.Visible = false;
			}
			labelControl1.Text = resultmessage;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Cerrar and Cancelar share location 365,5; Cerrar starts hidden and is shown on
		/// completion, when Cancelar is hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGenerarExpedientes));
			this.btn_Cancelar = new DevExpress.XtraEditors.SimpleButton();
			this.btn_Aceptar = new DevExpress.XtraEditors.SimpleButton();
			this.btn_Cerrar = new DevExpress.XtraEditors.SimpleButton();
			this.label_ProgressBar = new DevExpress.XtraEditors.LabelControl();
			this.timer_GenerarExpediente = new System.Windows.Forms.Timer(this.components);
			this.bgWorker_generarExpediente = new System.ComponentModel.BackgroundWorker();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.lblPercentage = new DevExpress.XtraEditors.LabelControl();
			this.progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btn_Cancelar
			// 
			this.btn_Cancelar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cancelar.ImageOptions.Image")));
			this.btn_Cancelar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.btn_Cancelar.Location = new System.Drawing.Point(365, 5);
			this.btn_Cancelar.Name = "btn_Cancelar";
			this.btn_Cancelar.Size = new System.Drawing.Size(106, 30);
			this.btn_Cancelar.TabIndex = 0;
			this.btn_Cancelar.Text = "Cancelar";
			this.btn_Cancelar.Click += new System.EventHandler(this.BtnCancelarClick);
			// 
			// btn_Aceptar
			// 
			this.btn_Aceptar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Aceptar.ImageOptions.Image")));
			this.btn_Aceptar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.btn_Aceptar.Location = new System.Drawing.Point(365, 38);
			this.btn_Aceptar.Name = "btn_Aceptar";
			this.btn_Aceptar.Size = new System.Drawing.Size(106, 30);
			this.btn_Aceptar.TabIndex = 1;
			this.btn_Aceptar.Text = "Continuar";
			this.btn_Aceptar.Click += new System.EventHandler(this.BtnAceptarClick);
			// 
			// btn_Cerrar
			// 
			this.btn_Cerrar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cerrar.ImageOptions.Image")));
			this.btn_Cerrar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.btn_Cerrar.Location = new System.Drawing.Point(365, 5);
			this.btn_Cerrar.Name = "btn_Cerrar";
			this.btn_Cerrar.Size = new System.Drawing.Size(106, 30);
			this.btn_Cerrar.TabIndex = 0;
			this.btn_Cerrar.Text = "Cerrar";
			this.btn_Cerrar.Visible = false;
			this.btn_Cerrar.Click += new System.EventHandler(this.BtnCerrarClick);
			// 
			// label_ProgressBar
			// 
			this.label_ProgressBar.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label_ProgressBar.Appearance.Options.UseFont = true;
			this.label_ProgressBar.Location = new System.Drawing.Point(168, 144);
			this.label_ProgressBar.Name = "label_ProgressBar";
			this.label_ProgressBar.Size = new System.Drawing.Size(174, 13);
			this.label_ProgressBar.TabIndex = 10;
			this.label_ProgressBar.Text = "generando no. de expediente...";
			this.label_ProgressBar.Visible = false;
			// 
			// bgWorker_generarExpediente
			// 
			this.bgWorker_generarExpediente.WorkerReportsProgress = true;
			this.bgWorker_generarExpediente.WorkerSupportsCancellation = true;
			this.bgWorker_generarExpediente.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgWorkerGenerarExpedienteDoWork);
			this.bgWorker_generarExpediente.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BgWorkerGenerarExpedienteProgressChanged);
			this.bgWorker_generarExpediente.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgWorkerRunWorkerCompleted);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(10, 8);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(337, 91);
			this.labelControl1.TabIndex = 11;
			this.labelControl1.Text = resources.GetString("labelControl1.Text");
			// 
			// lblPercentage
			// 
			this.lblPercentage.Location = new System.Drawing.Point(435, 117);
			this.lblPercentage.Name = "lblPercentage";
			this.lblPercentage.Size = new System.Drawing.Size(0, 13);
			this.lblPercentage.TabIndex = 12;
			// 
			// progressBar
			// 
			this.progressBar.EditValue = 0;
			this.progressBar.Location = new System.Drawing.Point(134, 117);
			this.progressBar.Name = "progressBar";
			this.progressBar.Properties.Stopped = true;
			this.progressBar.Size = new System.Drawing.Size(217, 21);
			this.progressBar.TabIndex = 8;
			this.progressBar.Visible = false;
			// 
			// FrmGenerarExpedientes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 113);
			this.Controls.Add(this.lblPercentage);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.label_ProgressBar);
			this.Controls.Add(this.btn_Cerrar);
			this.Controls.Add(this.btn_Aceptar);
			this.Controls.Add(this.btn_Cancelar);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmGenerarExpedientes";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " Generar número de expediente";
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
