/*
 * Html receta: the prescription of a consulta written as an HTML page (consultorio, médico, folio,
 * fecha, paciente, medidas, diagnóstico and the terapéutica) from the RecetaModel that RecetaService
 * builds. The page can be edited before it is saved to a file or opened in the browser to print.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Services.Receta;
using CV.Services.Receta.Models;
using DevExpress.XtraEditors;

namespace CV.Interface.Receta
{
    public partial class FrmRecetaEditor : XtraForm
    {
        /// <summary>
        /// Kept only for its Id, which names both the saved file and the temporary file as
        /// Receta_{Id}.html.
        /// </summary>
        private readonly Consulta _consulta;

        public FrmRecetaEditor(Consulta consulta, Usuario usuario, string terapeutica)
        {
            // InitializeComponent must run first, because it creates memoEdit_Html, which receives
            // the generated page below.
            InitializeComponent();

            _consulta = consulta;

            IRecetaService recetaService = new RecetaService();
            // The model is used once, here. The buttons work from the memo text afterwards, so
            // they save or print the user's edits, not a fresh copy of the model.
            var receta = recetaService.Get(consulta, usuario, terapeutica);

            Text = string.Format("Receta Médica - Folio {0}", receta.Folio);
            memoEdit_Html.Text = CreateHtml(receta);
        }

        #region Html
        /// <summary>
        /// The receta as an HTML page.
        /// </summary>
        public string Html
        {
            // Returns whatever the editor currently holds, including the user's edits, rather than
            // regenerating the page from the model.
            get { return memoEdit_Html.Text; }
        }

        private static string Encode(string value)
        {
            // Null becomes an empty string. The text is HTML-encoded before line breaks become
            // tags, so the inserted <br/> stays markup. CRLF and lone CR are folded into LF first
            // so that each break yields one tag: "a\r\nb" gives "a<br/>b", whereas turning "\r"
            // into "\n" alone would give "a<br/><br/>b".
            return WebUtility.HtmlEncode(value ?? string.Empty).Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "<br/>");
        }

        /// <summary>
        /// Every value passes through Encode, so a null prints as blank, and characters such as
        /// &lt; or &amp; in a name or the terapéutica show as text instead of breaking the page.
        /// </summary>
        private static string CreateHtml(RecetaModel receta)
        {
            var sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html>");
            sb.AppendLine("<head><meta charset=\"utf-8\"/><title>Receta Médica " + Encode(receta.Folio) + "</title></head>");
            sb.AppendLine("<body style=\"font-family: Arial; font-size: 12pt;\">");
            sb.AppendLine("<div style=\"text-align: center;\">");
            sb.AppendLine("<h2>" + Encode(receta.Consultorio.Empresa) + "</h2>");
            sb.AppendLine("<div>" + Encode(receta.Consultorio.EmpresaExtra) + "</div>");
            // string.Join treats null parts as empty, so a missing address part leaves an extra
            // space rather than an error.
            sb.AppendLine("<div>" + Encode(string.Join(" ", receta.Consultorio.Direccion, receta.Consultorio.Colonia, receta.Consultorio.Ciudad, receta.Consultorio.Estado, receta.Consultorio.CodigoPostal)) + "</div>");
            sb.AppendLine("<div>Tel. " + Encode(string.Join(" ", receta.Consultorio.Telefono1, receta.Consultorio.Telefono2, receta.Consultorio.Telefono3)) + "</div>");
            sb.AppendLine("</div>");
            sb.AppendLine("<hr/>");
            sb.AppendLine("<div><b>" + Encode(receta.Medico.NombreCompleto) + "</b></div>");
            sb.AppendLine("<div>" + Encode(receta.Medico.Especialidad) + "</div>");
            sb.AppendLine("<div>Cédula Profesional: " + Encode(receta.Medico.CedulaProfesional) + "</div>");
            sb.AppendLine("<div>Folio: " + Encode(receta.Folio) + " &nbsp; Fecha: " + Encode(receta.Fecha) + "</div>");
            sb.AppendLine("<hr/>");
            sb.AppendLine("<div>Paciente: " + Encode(receta.Paciente.NombreCompleto) + " &nbsp; Edad: " + Encode(receta.Paciente.Edad) + "</div>");
            // A consulta without medidas still gets the Peso/Talla/T/A/Temp. line, with blank
            // values.
            var medidas = receta.Consulta.Medidas ?? new MedidasModel();
            sb.AppendLine("<div>Peso: " + Encode(medidas.Peso) + " &nbsp; Talla: " + Encode(medidas.Talla) + " &nbsp; T/A: " + Encode(medidas.PresionArterial) + " &nbsp; Temp.: " + Encode(medidas.Temperatura) + "</div>");
            sb.AppendLine("<div><b>Diagnóstico:</b> " + Encode(receta.Consulta.Diagnostico) + "</div>");
            sb.AppendLine("<h3>Rx</h3>");
            sb.AppendLine("<div>" + Encode(receta.Consulta.Terapeutica) + "</div>");
            sb.AppendLine("<br/><br/><br/>");
            sb.AppendLine("<div style=\"text-align: center;\">______________________________<br/>" + Encode(receta.Medico.NombreCompleto) + "</div>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");
            return sb.ToString();
        }

        private string SaveHtml(string fileName)
        {
            // Writes the editor's text as UTF-8 without a byte-order mark, which matches the
            // page's meta charset, and overwrites any existing file. It returns the same name so
            // the caller can pass it on.
            File.WriteAllText(fileName, memoEdit_Html.Text, new UTF8Encoding(false));
            return fileName;
        }
        #endregion

        #region Events
        private void BtnGuardarClick(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog
            {
                Filter = "Página HTML (*.html)|*.html",
                FileName = string.Format("Receta_{0}.html", _consulta.Id)
            })
            {
                // Cancelling the dialog writes nothing.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                try
                {
                    // Write errors, such as a denied folder or a locked file, are shown in a
                    // message box and leave the form open.
                    SaveHtml(dialog.FileName);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(string.Format("No fue posible guardar la receta.\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void BtnAbrirClick(object sender, EventArgs e)
        {
            try
            {
                // The temporary copy has a fixed name per consulta, so each click overwrites the
                // previous one. The saved path is then handed to Process.Start, and a failure in
                // either step is reported below.
                var fileName = SaveHtml(Path.Combine(Path.GetTempPath(), string.Format("Receta_{0}.html", _consulta.Id)));
                Process.Start(fileName);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format("No fue posible abrir la receta.\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnCerrarClick(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
