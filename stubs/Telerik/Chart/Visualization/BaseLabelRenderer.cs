// Stand-in for Telerik's BaseLabelRenderer (com.telerik.widget.chart.visualization.common.renderers):
// draws a series' point labels (nothing draws here).
using Android.Graphics;
using Android.Runtime;
using Com.Telerik.Widget.Chart.Engine.ElementTree;
using Com.Telerik.Widget.Chart.Visualization.Common;

namespace Com.Telerik.Widget.Chart.Visualization.Common.Renderers
{
	[Register ("com/telerik/widget/chart/visualization/common/renderers/BaseLabelRenderer", DoNotGenerateAcw = true)]
	public abstract class BaseLabelRenderer : Java.Lang.Object, IChartLabelRenderer
	{
		protected BaseLabelRenderer (ChartSeries owner)
		{
			Owner = owner;
		}

		protected BaseLabelRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ChartSeries Owner { get; }

		public abstract void RenderLabel (Canvas canvas, ChartNode relatedLabelNode);
	}
}
