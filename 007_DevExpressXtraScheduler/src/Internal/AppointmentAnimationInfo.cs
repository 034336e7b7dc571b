/*
 * Fades a grouped appointment. On each animation frame the current float value becomes the
 * appointment view info's Transparency, and the whole owner control is repainted.
 */
namespace DevExpress.XtraScheduler.Internal {
	using DevExpress.Utils.Drawing.Animation;
	using DevExpress.XtraScheduler.Strategies;
	using DevExpress.XtraScheduler.Drawing.Internal;
	using DevExpress.XtraScheduler;
	public class AppointmentAnimationInfo : FloatAnimationInfo {
		public AppointmentAnimationInfo(ISupportXtraAnimation obj, object animationId, int ms, float start, float end, bool useSpline)
			: base(obj, animationId, ms, start, end, useSpline) { 
		}
		public AppointmentAnimationInfo(ISupportXtraAnimation obj, object animationId, int ms, float start, float end)
			: base(obj, animationId, ms, start, end) {
		}
		/// <summary>
		/// The animation id must be a GroupAppointmentViewInfo. AnimationComplete fires only on the
		/// frame whose k exactly equals End.
		/// </summary>
		protected override void FrameStepCore(float k) {
			base.FrameStepCore(k);
			GroupAppointmentViewInfo info = AnimationId as GroupAppointmentViewInfo;
			info.Transparency = k;
			if (k == End)
				info.AnimationComplete();
		}
		protected override void Invalidate() {
			base.Invalidate();
			AnimatedObject.OwnerControl.Invalidate();
		}
	}
}
