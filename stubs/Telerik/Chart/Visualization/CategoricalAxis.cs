// Stand-in for Telerik's CategoricalAxis (com.telerik.widget.chart.visualization.cartesianChart.axes).
using Android.Runtime;
using Com.Telerik.Widget.Chart.Engine.Axes.Common;

namespace Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes
{
	[Register ("com/telerik/widget/chart/visualization/cartesianChart/axes/CategoricalAxis", DoNotGenerateAcw = true)]
	public class CategoricalAxis : CartesianAxis
	{
		public float GapLength { get; set; } = 0.3f;

		public AxisPlotMode PlotMode { get; set; } = AxisPlotMode.BetweenTicks;

		public int MajorTickInterval { get; set; } = 1;
	}
}
