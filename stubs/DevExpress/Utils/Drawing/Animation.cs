// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A value animated from a start to an end over some milliseconds, for an object of a control.
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing.Animation
{
    public interface ISupportXtraAnimation
    {
        Control OwnerControl { get; }
    }

    public class FloatAnimationInfo
    {
        public FloatAnimationInfo(ISupportXtraAnimation obj, object animationId, int ms, float start, float end) : this(obj, animationId, ms, start, end, false) { }
        public FloatAnimationInfo(ISupportXtraAnimation obj, object animationId, int ms, float start, float end, bool useSpline)
        {
            AnimatedObject = obj; AnimationId = animationId; Milliseconds = ms; Start = start; End = end; UseSpline = useSpline; Value = start;
        }
        public ISupportXtraAnimation AnimatedObject { get; }
        public object AnimationId { get; }
        public int Milliseconds { get; }
        public float Start { get; }
        public float End { get; }
        public bool UseSpline { get; }
        /// <summary>The value of the current frame.</summary>
        public float Value { get; protected set; }
        protected virtual void FrameStepCore(float k) { Value = k; }
        protected virtual void Invalidate() { }
    }
}
