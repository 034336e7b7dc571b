/*
 * Builds an image file filter from the image decoders installed on the system, optionally adding
 * SVG. Two derived editors turn the picked path into an image source or a System.Drawing image.
 * Both pass an empty string to the base editor, so an empty result means the dialog was cancelled
 * and the old value is kept.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Imaging;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using System.Text;
using DevExpress.Utils.CommonDialogs;
using System.Linq;
using System;

namespace DevExpress.XtraReports.Design {
	public class ImageFileNameEditor : FileNameEditor {
		protected virtual bool SupportSvgImages { get { return true; } }
		protected override void InitializeDialog(IOpenFileDialog openFileDialog) {
			base.InitializeDialog(openFileDialog);
			ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
			// Filter indexes start at 1: with five decoders those entries are 1 to 5, so index 6
			// is the combined "All image files" entry, and adding SVG moves it to 7.
			int filterIndex = codecs.Length + 1;
			StringBuilder exts = new StringBuilder();
			StringBuilder extsString = new StringBuilder();
			foreach(ImageCodecInfo ici in codecs) {
				// Each decoder adds "description (extensions)|extensions|". Its
				// semicolon-separated extensions are lowercased and also collected for the
				// combined entry.
				exts.AppendFormat(string.Format("{0} ({1})|{1}|", ici.FormatDescription, ici.FilenameExtension.ToLower()));
				if(extsString.Length > 0) extsString.Append(";");
				extsString.Append(ici.FilenameExtension.ToLower());
			}
			if(SupportSvgImages) {
				exts.AppendFormat("SVG (*.svg)|*.svg|");
				if(extsString.Length > 0) extsString.Append(";");
				extsString.Append("*.svg");
				filterIndex++;
			}
			exts.Append(string.Format("All image files ({0})|{0}|", extsString.ToString()));
			// "All files" comes last, after the combined entry, so the default FilterIndex points
			// at the combined image entry.
			exts.Append("All files (*.*)|*.*");
			openFileDialog.Filter = exts.ToString();
			openFileDialog.FilterIndex = filterIndex;
		}
	}
	public class ImageSourceEditor : ImageFileNameEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			try {
				string s = (string)base.EditValue(context, provider, string.Empty);
				return string.IsNullOrEmpty(s) ? value : DevExpress.XtraPrinting.Drawing.ImageSource.FromFile(s);
			} catch {
				// A file that cannot be loaded gives null rather than the old value.
				return null;
			} 
		}
	}
	public class ImageEditor : ImageFileNameEditor {
		/// <summary>
		/// SVG is left out of the filter because this editor loads the file as a System.Drawing
		/// image.
		/// </summary>
		protected override bool SupportSvgImages { get { return false; } }
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			try {
				string s = (string)base.EditValue(context, provider, string.Empty);
				return string.IsNullOrEmpty(s) ? value : System.Drawing.Image.FromFile(s);
			} catch {
				return value;
			}			
		}
	}
}
