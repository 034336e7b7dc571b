/*
 * Builds GDI+ brushes and colors for appointment statuses. Tentative and working-elsewhere get
 * hatch patterns, and the other statuses get solid fills, colored either by the caller or by fixed
 * timeline colors. Cell and timeline hatches are painted into a small bitmap that a TextureBrush
 * tiles. The reverse helpers read a representative color back from a solid or hatch brush. Each
 * returned brush is a new object owned by the caller.
 */
#region Using Directives

using System.Drawing;
using System.Drawing.Drawing2D;

#endregion

namespace DevExpress.XtraScheduler.Internal {
	public static class SchedulerBrushHelper {
		/// <summary>
		/// Fixed timeline fill and border colors, one per status, used when no caller color
		/// applies.
		/// </summary>
		static readonly Color TimelineOutOfOfficeColor = Color.FromArgb(153, 0, 153);
		static readonly Color TimelineBusyColor = Color.FromArgb(66, 66, 234);
		static readonly Color TimelineTentativeColor1 = Color.FromArgb(106, 106, 198);
		static readonly Color TimelineTentativeColor2 = Color.FromArgb(233, 236, 252);
		static readonly Color TimelineWorkingElsewhereColor1 = Color.FromArgb(68, 68, 68);
		static readonly Color TimelineWorkingElsewhereColor2 = Color.FromArgb(240, 240, 240);
		static readonly Color TimelineOutOfOfficeBorderColor = Color.FromArgb(122, 0, 122);
		static readonly Color TimelineBusyBorderColor = Color.FromArgb(53, 53, 219);
		static readonly Color TimelineTentativeBorderColor = Color.FromArgb(164, 165, 222);
		static readonly Color TimelineWorkingElsewhereBorderColor = Color.FromArgb(170, 170, 170);
		/// <summary>
		/// Tile size of the bitmaps behind texture brushes.
		/// </summary>
		static readonly Size TextureSize = new Size(8, 8);
		public static Brush GetBrushFromAppointmentStatusType(AppointmentStatusType type, Color color) {
			switch (type) { 
				case AppointmentStatusType.Tentative:
					// For tentative the caller's color is the hatch foreground, and for working
					// elsewhere it is the background. GetColorFromAppointmentStatusType reads each
					// back from the same side.
					return new HatchBrush(HatchStyle.WideUpwardDiagonal, color, Color.White);
				case AppointmentStatusType.WorkingElsewhere:
					return new HatchBrush(HatchStyle.Percent75, Color.White, color);
				default:
					return new SolidBrush(color);
			}
		}
		public static Brush GetCellBrushByStatusType(AppointmentStatusType type, Color color) {
			switch (type) {
				case AppointmentStatusType.Tentative: {
						// An alpha of 150 over a transparent background lets the cell beneath show
						// through the hatch lines.
						using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.FromArgb(150, color), Color.Transparent))
							return GetTextureBrushByHatchBrush(hatchBrush);
					}
				case AppointmentStatusType.WorkingElsewhere: {
						using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.Percent75, Color.Transparent, Color.FromArgb(150, color)))
							return GetTextureBrushByHatchBrush(hatchBrush);
						}
				case AppointmentStatusType.OutOfOffice:
					// The caller's color is ignored here; the default out-of-office status color
					// is used at alpha 15.
					return new SolidBrush(Color.FromArgb(15, AppointmentStatusCollection.GetDefaultStatusColor(AppointmentStatusType.OutOfOffice)));
				default: {
						// Any other status gets the caller's color at alpha 60.
						return new SolidBrush(Color.FromArgb(60, color));
					}
			}
		}
		public static Brush GetTimelineBrushByStatusType(AppointmentStatusType type) {
			switch (type) {
				case AppointmentStatusType.Tentative: {
						using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.BackwardDiagonal, TimelineTentativeColor1, TimelineTentativeColor2))
							return GetTextureBrushByHatchBrush(hatchBrush);
					}
				case AppointmentStatusType.WorkingElsewhere: {
						using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.Percent75, TimelineWorkingElsewhereColor2, TimelineWorkingElsewhereColor1))
							return GetTextureBrushByHatchBrush(hatchBrush);
					}
				case AppointmentStatusType.OutOfOffice:
					return new SolidBrush(TimelineOutOfOfficeColor);
				default: {
						return new SolidBrush(TimelineBusyColor);
					}
			}
		}
		public static Color GetTimelineCellBorderColorByStatusType(AppointmentStatusType type) {
			switch (type) {
				case AppointmentStatusType.Tentative:
					return TimelineTentativeBorderColor;
				case AppointmentStatusType.WorkingElsewhere:
					return TimelineWorkingElsewhereBorderColor;
				case AppointmentStatusType.OutOfOffice:
					return TimelineOutOfOfficeBorderColor;
				default:
					return TimelineBusyBorderColor;
			}
		}
		/// <summary>
		/// Paints the hatch into a TextureSize bitmap and returns a brush that tiles it. The hatch
		/// brush stays owned and disposed by the caller.
		/// </summary>
		static Brush GetTextureBrushByHatchBrush(HatchBrush brush) {
			using(Bitmap bitmap = new Bitmap(TextureSize.Width, TextureSize.Height)) {
				using (Graphics graphics = Graphics.FromImage(bitmap)) {
					graphics.FillRectangle(brush, 0, 0, TextureSize.Width, TextureSize.Height);
				}
				return new TextureBrush(bitmap);
			}
		}
		/// <summary>
		/// Matches GetBrushFromAppointmentStatusType: it returns the foreground of a tentative
		/// hatch, the background of a working-elsewhere hatch, or the solid color. It returns white
		/// for any other brush, such as a TextureBrush, and for a hatch brush under any other
		/// status.
		/// </summary>
		public static Color GetColorFromAppointmentStatusType(AppointmentStatusType type, Brush brush) {
			HatchBrush hatchBrush = brush as HatchBrush;
			SolidBrush solidBrush = brush as SolidBrush;
			switch (type) { 
				case AppointmentStatusType.Tentative:
					if(hatchBrush != null)
						return hatchBrush.ForegroundColor;
					else if(solidBrush != null)
						return solidBrush.Color;
					else
						return Color.White;
				case AppointmentStatusType.WorkingElsewhere:
					if(hatchBrush != null)
						return hatchBrush.BackgroundColor;
					else if(solidBrush != null)
						return solidBrush.Color;
					else
						return Color.White;
				default:
					if(solidBrush != null)
						return solidBrush.Color;
					else
						return Color.White;
			}
		}
		/// <summary>
		/// Unlike the status-aware version, this returns a hatch brush's background color
		/// regardless of status.
		/// </summary>
		public static Color GetColor(Brush brush) {
			SolidBrush solidBrush = brush as SolidBrush;
			if(solidBrush != null)
				return solidBrush.Color;
			HatchBrush hatchBrush = brush as HatchBrush;
			if(hatchBrush != null)
				return hatchBrush.BackgroundColor;
			return Color.White;
		}
	}
}
