/*
 * Imports patients from a comma-separated file in two passes that share the chosen file name. The
 * open-file handler builds a record class from the file's own header row, loads every row as
 * strings into the grid and shows the count. The import button then starts a background worker
 * that reads the same file again against a fixed 23-column layout. For each row it saves a
 * patient, updates and saves it again, and, when a weight is present, saves a consultation linked
 * to that patient. Progress text is sent back to a label on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Data.Adapters;
using CV.Manager.Classes.Import;
using CV.Services;
using DevExpress.XtraEditors;
using FileHelpers;
using FileHelpers.Dynamic;

namespace CV.Manager.Controls
{
    /// <summary>
    /// Keeps the chosen file name, the two services and the blood-type catalog loaded at
    /// construction, so both the preview and the import can use them.
    /// </summary>
    public class CtrlImportPacientes : XtraUserControl
    {
        /// <summary>
        /// Set only by BtnOpenFileClick and read by the import worker, so a file must be chosen
        /// before importing.
        /// </summary>
        private string _fileName;
        private readonly PacienteService _pacienteService;
        private readonly ConsultaBasicaService _consultaService;
        /// <summary>
        /// Blood types read once in the constructor, used to turn the CSV's blood-type text into an
        /// id.
        /// </summary>
        private readonly List<TipoDeSangre> _tipoDeSangreLista;
        private IContainer components;
        private SimpleButton btnOpenFile;
        private DevExpress.XtraGrid.GridControl gridControlPacientes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPacientes;
        private OpenFileDialog openFileDialog1;
        private BackgroundWorker bgwProcessPreview;
        private BackgroundWorker bgwProcessImport;
        private SimpleButton btnImport;
        private SimpleButton btnCancel;
        private LabelControl lblProgess;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private LabelControl lblNumberOfRecords;

        public CtrlImportPacientes()
        {
            InitializeComponent();
            _pacienteService = new PacienteService();
            _consultaService = new ConsultaBasicaService();
            // The catalog is read from the table named "TABLE", using the TIPODESANGREID and
            // TIPODESANGRE columns.
            var catalogoDatos = _pacienteService.GetTipoDeSangreDropDown();
            _tipoDeSangreLista = new List<TipoDeSangre>();
            foreach (DataRow row in catalogoDatos.Tables["TABLE"].Rows)
            {
                // Rows with an empty type name are skipped, so an empty CSV value can never match
                // a catalog entry.
                if (!string.IsNullOrEmpty(row["TIPODESANGRE"].ToString()))
                {
                    var tipo = new TipoDeSangre
                    {
                        Id = Convert.ToInt32(row["TIPODESANGREID"]),
                        Tipo = row["TIPODESANGRE"].ToString()
                    };
                    _tipoDeSangreLista.Add(tipo);
                }
            }
        }

        /// <summary>
        /// Builds the preview from whatever columns the header names, so any comma-separated file
        /// can be shown even if it does not match the import layout.
        /// </summary>
        private void BtnOpenFileClick(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            _fileName = openFileDialog1.FileName;
            // IgnoreFirstLines = 1 makes the engine skip the header, which is read separately
            // below to name the fields.
            var cb = new DelimitedClassBuilder("PacientesCsv")
                         {
                             IgnoreEmptyLines = true,
                             Delimiter = ",",
                             IgnoreFirstLines = 1
                         };

            marqueeProgressBarControl1.Visible = true;
            using (var fs = new System.IO.FileStream(_fileName,
                                                     System.IO.FileMode.Open,
                                                     System.IO.FileAccess.Read))
            using (var reader = new System.IO.StreamReader(fs))
            {
                // The header is split on plain commas, so each piece, including any quotes or
                // spaces, becomes a field name as written.
                var fieldNames = reader.ReadLine().Split(',');
                foreach (var fieldName in fieldNames)
                {
                    cb.AddField(fieldName, typeof(string));
                    // Every field accepts double-quoted values, so a quoted value may contain
                    // commas without being split.
                    cb.LastField.FieldQuoted = true;
                    cb.LastField.QuoteChar = '"';
                }
            }

            var engine = new FileHelperEngine(cb.CreateRecordClass());
            // Reads the whole file on the UI thread, and the DataTable's columns follow the header
            // fields in order.
            var result = engine.ReadFileAsDT(_fileName);
            lblNumberOfRecords.Text = string.Format("{0} pacientes encontrados", result.Rows.Count);
            gridControlPacientes.DataSource = result;
            // Columns get a fixed width of 100 with auto width off, so wide files scroll sideways
            // instead of squeezing the columns.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridViewPacientes.Columns)
            {
                column.Width = 100;
            }
            gridViewPacientes.OptionsView.ColumnAutoWidth = false;
            gridViewPacientes.HorzScrollVisibility =
                DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            gridViewPacientes.ScrollStyle =
                DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
            marqueeProgressBarControl1.Visible = false;
        }

        /// <summary>
        /// Starts the import on the worker thread, unless one is still running. The marquee stays
        /// visible until RunWorkerCompleted hides it.
        /// </summary>
        private void BtnImportClick(object sender, EventArgs e)
        {
            if (!bgwProcessImport.IsBusy)
            {
                marqueeProgressBarControl1.Visible = true;
                bgwProcessImport.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread. Columns are mapped by position to the fixed list below, not
        /// by the file's header text, so the file must keep this order.
        /// </summary>
        private void BgwProcessImportDoWork(object sender, DoWorkEventArgs e)
        {
            // The order here is the column order expected in the file, and each enum name becomes
            // the DataTable column name used for lookups below.
            var columns = new List<PacienteCsvImport>
                              {
                                  new PacienteCsvImport(ColumnsCsvEnum.ExpedienteNo, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Nombre, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.SegundoNombre, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.ApellidoPaterno, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.ApellidoMaterno, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Direccion, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Colonia, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Ciudad, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Estado, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.CodigoPostal, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Telefono, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.FechaDeNacimiento, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.EstadoCivil, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Peso, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.TipoDeSangre, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Observaciones, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Alergias, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Antecedentes, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Sintomas, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Diagnostico, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.Medicamentos, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.EstudiosDeLaboratorio, "string"),
                                  new PacienteCsvImport(ColumnsCsvEnum.FechaDeConsulta, "string")
                              };
            
            var cb = new DelimitedClassBuilder("PacientesCsv")
                         {
                             IgnoreEmptyLines = true,
                             Delimiter = ",",
                             IgnoreFirstLines = 1
                         };

            foreach (var pacienteCsvImport in columns)
            {
                // Each field type comes from the simple name stored in the entry. Every entry uses
                // "string", so all values arrive as text.
                var type = TypeExtensions.GetTypeFromSimpleName(pacienteCsvImport.DataType);
                cb.AddField(
                    Enum.GetName(typeof(ColumnsCsvEnum), pacienteCsvImport.Name), type);
                cb.LastField.FieldQuoted = true;
                cb.LastField.QuoteChar = '"';
            }

            var engine = new FileHelperEngine(cb.CreateRecordClass());
            // Reads the file again, skipping its first line as the header.
            var result = engine.ReadFileAsDT(_fileName);
            var cantidad = result.Rows.Count;
            var contador = 0;
            // Each row makes up to three saves: a basic patient, the same patient with its other
            // details, and optionally a consultation.
            foreach (DataRow row in result.Rows)
            {
                //Crear babsico
                var paciente = new Paciente
                                   {
                                       FechaDeCreacion = DateTime.Today,
                                       MedicoId = 1
                                   };
                var key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Nombre);
                // Each lookup uses the enum name as the column key, matching the field names added
                // in the loop above.
                if (row[key] != null) { paciente.Nombre = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.SegundoNombre);
                if (row[key] != null) { paciente.SegundoNombre = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.ApellidoPaterno);
                if (row[key] != null) { paciente.Apellido = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.ApellidoMaterno);
                if (row[key] != null) { paciente.SegundoApellido = row[key].ToString(); }
                // The first save stores only the names and creation data. The entity it returns is
                // the one updated and saved again below.
                paciente = _pacienteService.Save(paciente);

                //Actulizrar complemento
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.ExpedienteNo);
                if (row[key] != null) { paciente.ExpedienteNo = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Direccion);
                if (row[key] != null) { paciente.Direccion = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Colonia);
                if (row[key] != null) 
                {
                    paciente.Colonia = row[key].ToString();
                    // Colonia is appended to the address with spaces around a line break. For
                    // example, "Calle 5" and "Centro" give "Calle 5 ", a newline, then " Centro".
                    paciente.Direccion = string.Format("{0} {1} {2}", paciente.Direccion, Environment.NewLine, paciente.Colonia);
                }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Ciudad);
                if (row[key] != null) { paciente.Ciudad = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Estado);
                if (row[key] != null) { paciente.Estado = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.CodigoPostal);
                if (row[key] != null) { paciente.CodigoPostal = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Telefono);
                if (row[key] != null) { paciente.TelefonoCasa = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.FechaDeNacimiento);
                if (row[key] != null) 
                { 
                    // A birth date that cannot be converted in the current culture is ignored, and
                    // the patient is still saved without it.
                    try
                    {
                        paciente.FechaDeNacimiento = Convert.ToDateTime(row[key]);
                    }
                    catch
                    {
                    }
                }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.EstadoCivil);
                if (row[key] != null) { paciente.EstadoCivil = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Observaciones);
                if (row[key] != null) { paciente.Notas = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Alergias);
                if (row[key] != null) { paciente.HistoriaBasica.Alergias = row[key].ToString(); }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.TipoDeSangre);
                if (row[key] != null)
                {
                    var str = row[key].ToString();
                    // The text is trimmed and compared without regard to case, and the first
                    // catalog match wins. For example, " o+ " matches "O+". If nothing matches,
                    // TipoDeSangreId keeps its value.
                    if (!string.IsNullOrEmpty(str))
                    {
                        foreach (var tipoDeSangre in _tipoDeSangreLista)
                        {
                            if (str.Trim().Equals(tipoDeSangre.Tipo,
                                                  StringComparison.InvariantCultureIgnoreCase))
                            {
                                paciente.HistoriaBasica.TipoDeSangreId = tipoDeSangre.Id;
                                break;
                            }
                        }
                    }
                }
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Antecedentes);
                if (row[key] != null)
                {
                    paciente.HistoriaBasica.Antecedentes.HeredoFamiliar.Observaciones = row[key].ToString();
                }
                // The returned patient supplies the Id used to link the consultation below.
                paciente = _pacienteService.Save(paciente);

                //Actualizar consulta
                key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Peso);
                // A consultation is created only when the Peso column has a value. Symptoms,
                // diagnosis, medication, lab studies and visit date are read only in this case.
                if (!string.IsNullOrWhiteSpace(row[key].ToString()))
                {
                    var consulta = new Consulta
                                       {
                                           FechaDeCreacion = DateTime.Today,
                                           PacienteId = paciente.Id,
                                           MedicoId = 1
                                       };
                    key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Sintomas);
                    if (row[key] != null) { consulta.Sintomas = row[key].ToString(); }
                    key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Diagnostico);
                    if (row[key] != null) { consulta.Diagnostico = row[key].ToString(); }
                    key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Medicamentos);
                    // Medication text goes into the first slot of Terapeutica.
                    if (row[key] != null) { consulta.Terapeutica[0] = row[key].ToString(); }
                    key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.EstudiosDeLaboratorio);
                    if (row[key] != null) { consulta.EstudiosDeLaboratorio = row[key].ToString(); }
                    key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.Peso);
                    try
                    {
                        // "KGS" is removed before "KG"; the other order would leave a stray "S".
                        // For example, "72.5 kgs" becomes "72.5 KGS", then "72.5 ", then 72.5.
                        // Text that still cannot be converted leaves Peso unset.
                        var weight = Convert.ToDecimal(row[key].ToString().ToUpper().Replace("KGS", "").Replace("KG", "").Trim());
                        consulta.Peso = weight;
                    }
                    catch
                    {
                        
                    }
                    key = Enum.GetName(typeof(ColumnsCsvEnum), ColumnsCsvEnum.FechaDeConsulta);
                    if (row[key] != null) 
                    { 
                        try
                        {
                            // If the visit date cannot be converted, it falls back to today's
                            // date.
                            consulta.FechaDeConsulta = Convert.ToDateTime(row[key]);
                        }
                        catch
                        {
                            consulta.FechaDeConsulta = DateTime.Today;
                        }
                    }
                    _consultaService.Save(consulta);
                }

                // The count is advanced after the row's saves, so a message such as "Procesando
                // archivo 3 de 10" means three rows are done.
                contador++;
                var statusMessage = string.Format("Procesando archivo {0} de {1}", contador, cantidad);
                // Percent is always 0 here; only the message in UserState is used by the progress
                // handler.
                bgwProcessImport.ReportProgress(0, statusMessage);
            }
        }

        private void BgwProcessImportProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so the label can be set directly.
            lblProgess.Text = (string)e.UserState;
        }

        /// <summary>
        /// Runs after DoWork returns, whether the import finished every row or stopped on an error,
        /// hides the marquee shown when the import started and reports the error, if any.
        /// </summary>
        private void BgwProcessImportRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            marqueeProgressBarControl1.Visible = false;
            if (e.Error != null)
            {
                MessageBox.Show(string.Format("Un error se ha producido al importar los pacientes.\n\n{0}", e.Error.Message));
                return;
            }
            MessageBox.Show(@"Process Complete");
        }

        /// <summary>
        /// Disposes the designer container when disposing, then the base control.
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
        /// Creates the controls and sets their layout. It also wires the open, import and worker
        /// events that drive the two passes.
        /// </summary>
        private void InitializeComponent()
        {
            btnOpenFile = new SimpleButton();
            gridControlPacientes = new DevExpress.XtraGrid.GridControl();
            gridViewPacientes = new DevExpress.XtraGrid.Views.Grid.GridView();
            openFileDialog1 = new OpenFileDialog();
            bgwProcessPreview = new BackgroundWorker();
            bgwProcessImport = new BackgroundWorker();
            btnImport = new SimpleButton();
            btnCancel = new SimpleButton();
            lblProgess = new LabelControl();
            marqueeProgressBarControl1 = new MarqueeProgressBarControl();
            lblNumberOfRecords = new LabelControl();
            ((ISupportInitialize)gridControlPacientes).BeginInit();
            ((ISupportInitialize)gridViewPacientes).BeginInit();
            ((ISupportInitialize)marqueeProgressBarControl1.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnOpenFile
            // 
            btnOpenFile.Location = new System.Drawing.Point(14, 5);
            btnOpenFile.Name = "btnOpenFile";
            btnOpenFile.Size = new System.Drawing.Size(105, 44);
            btnOpenFile.TabIndex = 0;
            btnOpenFile.Text = "Seleccionar Archivo";
            btnOpenFile.Click += BtnOpenFileClick;
            // 
            // gridControlPacientes
            // 
            gridControlPacientes.Location = new System.Drawing.Point(14, 55);
            gridControlPacientes.MainView = gridViewPacientes;
            gridControlPacientes.Name = "gridControlPacientes";
            gridControlPacientes.Size = new System.Drawing.Size(592, 266);
            gridControlPacientes.TabIndex = 1;
            gridControlPacientes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewPacientes });
            // 
            // gridViewPacientes
            // 
            gridViewPacientes.GridControl = gridControlPacientes;
            gridViewPacientes.Name = "gridViewPacientes";
            gridViewPacientes.OptionsCustomization.AllowGroup = false;
            gridViewPacientes.OptionsView.ColumnAutoWidth = false;
            gridViewPacientes.OptionsView.ShowFilterPanelMode =
                DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridViewPacientes.OptionsView.ShowGroupPanel = false;
            gridViewPacientes.PaintStyleName = "Web";
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // bgwProcessImport
            // 
            bgwProcessImport.WorkerReportsProgress = true;
            bgwProcessImport.DoWork += BgwProcessImportDoWork;
            bgwProcessImport.ProgressChanged += BgwProcessImportProgressChanged;
            bgwProcessImport.RunWorkerCompleted += BgwProcessImportRunWorkerCompleted;
            // 
            // btnImport
            // 
            btnImport.Location = new System.Drawing.Point(501, 327);
            btnImport.Name = "btnImport";
            btnImport.Size = new System.Drawing.Size(105, 44);
            btnImport.TabIndex = 2;
            btnImport.Text = "Importar";
            btnImport.Click += BtnImportClick;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(390, 327);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(105, 44);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancelar";
            // 
            // lblProgess
            // 
            lblProgess.Location = new System.Drawing.Point(465, 12);
            lblProgess.Name = "lblProgess";
            lblProgess.Size = new System.Drawing.Size(0, 13);
            lblProgess.TabIndex = 5;
            // 
            // marqueeProgressBarControl1
            // 
            marqueeProgressBarControl1.EditValue = 0;
            marqueeProgressBarControl1.Location = new System.Drawing.Point(240, 31);
            marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            marqueeProgressBarControl1.Size = new System.Drawing.Size(366, 18);
            marqueeProgressBarControl1.TabIndex = 6;
            marqueeProgressBarControl1.Visible = false;
            // 
            // lblNumberOfRecords
            // 
            lblNumberOfRecords.Location = new System.Drawing.Point(14, 327);
            lblNumberOfRecords.Name = "lblNumberOfRecords";
            lblNumberOfRecords.Size = new System.Drawing.Size(63, 13);
            lblNumberOfRecords.TabIndex = 7;
            lblNumberOfRecords.Text = "labelControl1";
            // 
            // CtrlImportPacientes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblNumberOfRecords);
            Controls.Add(marqueeProgressBarControl1);
            Controls.Add(lblProgess);
            Controls.Add(btnCancel);
            Controls.Add(btnImport);
            Controls.Add(gridControlPacientes);
            Controls.Add(btnOpenFile);
            Name = "CtrlImportPacientes";
            Size = new System.Drawing.Size(616, 387);
            ((ISupportInitialize)gridControlPacientes).EndInit();
            ((ISupportInitialize)gridViewPacientes).EndInit();
            ((ISupportInitialize)marqueeProgressBarControl1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Pairs a fixed CSV column with the simple type name used to build its field in the import
        /// record class.
        /// </summary>
        public class PacienteCsvImport
        {
            public PacienteCsvImport(ColumnsCsvEnum name, string dataType)
            {
                Name = name;
                DataType = dataType;
            }

            public ColumnsCsvEnum Name { get; set; }

            public string DataType { get; set; }
        }
    }

    /// <summary>
    /// One blood-type catalog entry: the id stored on the patient's history and the text compared
    /// with the CSV value.
    /// </summary>
    class TipoDeSangre
    {
        public int Id { get; set; }

        public string Tipo { get; set; }
    }
}
