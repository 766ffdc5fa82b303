// Stand-ins for Telerik's chart animations (com.telerik.widget.chart.visualization.behaviors.animations):
// a panel holds a chart and the animations of its series; nothing draws, so an animation started
// is at its end at once.
using Android.Content;
using Android.Runtime;
using Com.Telerik.Widget.Chart.Visualization.Common;

namespace Com.Telerik.Widget.Chart.Visualization.Behaviors.Animations
{
	[Register ("com/telerik/widget/chart/visualization/behaviors/animations/ChartAnimation", "", "Com.Telerik.Widget.Chart.Visualization.Behaviors.Animations.IChartAnimationInvoker")]
	public interface IChartAnimation : IJavaObject
	{
	}

	[Register ("com/telerik/widget/chart/visualization/behaviors/animations/ChartAnimationBase", DoNotGenerateAcw = true)]
	public abstract class ChartAnimationBase : Java.Lang.Object, IChartAnimation
	{
		public long Duration { get; set; } = 500;

		public long InitialDelay { get; set; }
	}

	[Register ("com/telerik/widget/chart/visualization/behaviors/animations/ChartTranslateAnimation", DoNotGenerateAcw = true)]
	public class ChartTranslateAnimation : ChartAnimationBase
	{
		public ChartTranslateAnimation (ChartSeries series)
		{
			Series = series;
		}

		public ChartSeries Series { get; }

		public float StartX { get; private set; }

		public float StartY { get; private set; }

		public void SetStartX (float value) => StartX = value;

		public void SetStartY (float value) => StartY = value;
	}

	[Register ("com/telerik/widget/chart/visualization/behaviors/animations/ChartAnimationPanel", DoNotGenerateAcw = true)]
	public class ChartAnimationPanel : global::Android.Widget.FrameLayout
	{
		readonly List<IChartAnimation> animations = new ();

		public ChartAnimationPanel (Context context) : base (context) { }

		public IReadOnlyList<IChartAnimation> Animations => animations;

		/// <summary>
		/// Animations added here are only kept in the list and never play; the real panel runs them
		/// on its chart.
		/// </summary>
		public void AddAnimation (IChartAnimation animation) => animations.Add (animation);

		public void ClearAnimations () => animations.Clear ();
	}
}
