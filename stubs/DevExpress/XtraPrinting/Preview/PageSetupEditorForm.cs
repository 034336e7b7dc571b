// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// PageSetupEditorForm: the dialog that sets a report's paper size, orientation and margins.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting.Preview
{
    public class PageSetupEditorForm : XtraForm
    {
        readonly ComboBox paper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 100, Top = 12, Width = 150 };
        readonly CheckBox landscape = new CheckBox { Text = "Landscape", Left = 12, Top = 42, Width = 150 };
        readonly NumericUpDown[] margins = new NumericUpDown[4];
        PaperSize customSize;

        public PageSetupEditorForm()
        {
            Text = "Page Setup";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(270, 230);
            paper.DisplayMember = "PaperName";
            Controls.AddRange(new Control[] { new Label { Text = "Paper:", Left = 12, Top = 15, Width = 80 }, paper, landscape });
            string[] names = { "Left:", "Right:", "Top:", "Bottom:" };
            for (int i = 0; i < 4; i++)
            {
                margins[i] = new NumericUpDown { Maximum = 10000, DecimalPlaces = 0, Left = 100, Top = 72 + i * 28 };
                Controls.Add(new Label { Text = names[i], Left = 12, Top = 75 + i * 28, Width = 80 });
                Controls.Add(margins[i]);
            }
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 100, Top = 195 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 185, Top = 195 };
            Controls.AddRange(new Control[] { ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Whether sizes are shown in metric units (the stand-in shows the report's own units either way).</summary>
        public bool IsMetric { get; set; }

        /// <summary>Fills the dialog; the minimum margins are an option the stand-in does not enforce.</summary>
        public void Setup(MarginsF margins, MarginsF minMargins, bool landscape, IEnumerable<PaperSize> paperSizes, Size pageSize, PaperKind paperKind)
        {
            paper.Items.Clear();
            foreach (PaperSize size in paperSizes) paper.Items.Add(size);
            PaperSize current = paper.Items.Cast<PaperSize>().FirstOrDefault(p => p.Kind == paperKind && paperKind != PaperKind.Custom);
            if (current == null)
            {
                customSize = landscape ? new PaperSize("Custom", pageSize.Height, pageSize.Width) : new PaperSize("Custom", pageSize.Width, pageSize.Height);
                paper.Items.Add(customSize);
                current = customSize;
            }
            paper.SelectedItem = current;
            this.landscape.Checked = landscape;
            float[] values = { margins.Left, margins.Right, margins.Top, margins.Bottom };
            for (int i = 0; i < 4; i++) this.margins[i].Value = (decimal)values[i];
        }

        public PaperSize PaperSize => paper.SelectedItem as PaperSize ?? customSize;
        public MarginsF MarginsF => new MarginsF((float)margins[0].Value, (float)margins[1].Value, (float)margins[2].Value, (float)margins[3].Value);
        public bool Landscape => landscape.Checked;
    }
}
