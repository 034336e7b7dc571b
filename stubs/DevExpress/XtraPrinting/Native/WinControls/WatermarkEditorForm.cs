// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// WatermarkEditorForm: the dialog that sets a report's watermark text and picture.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraPrinting.Native.WinControls
{
    /// <summary>
    /// Edits only the watermark's text and picture: Assign copies just those two, and Watermark
    /// builds a new one from them, so other settings are lost. The DevExpress dialog also edits
    /// text direction, font, color and transparency.
    /// </summary>
    public class WatermarkEditorForm : XtraForm
    {
        readonly TextBox text = new TextBox { Left = 100, Top = 12, Width = 200 };
        readonly PictureBox picture = new PictureBox { Left = 100, Top = 42, Size = new Size(200, 120), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };

        public WatermarkEditorForm()
        {
            Text = "Watermark";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(320, 240);
            var load = new Button { Text = "Picture...", Left = 12, Top = 42, Width = 80 };
            load.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff|All files|*.*" })
                    if (dialog.ShowDialog(this) == DialogResult.OK) picture.Image = Image.FromFile(dialog.FileName);
            };
            var clear = new Button { Text = "Clear", Left = 12, Top = 72, Width = 80 };
            clear.Click += (s, e) => picture.Image = null;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 150, Top = 200 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 235, Top = 200 };
            Controls.AddRange(new Control[] { new Label { Text = "Text:", Left = 12, Top = 15, Width = 80 }, text, load, clear, picture, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The page the watermark is shown on (filled by the report).</summary>
        public PageSettings PageSettings { get; } = new PageSettings();

        public void Assign(Watermark watermark)
        {
            text.Text = watermark.Text;
            picture.Image = watermark.Image;
        }

        public Watermark Watermark => new Watermark { Text = text.Text, Image = picture.Image };
    }
}
