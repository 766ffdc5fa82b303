// Stand-in for Telerik's LinearAxis (com.telerik.widget.chart.visualization.cartesianChart.axes): a
// numeric axis; without a fixed minimum or maximum its range is its series' values.
using Android.Runtime;

namespace Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes
{
	[Register ("com/telerik/widget/chart/visualization/cartesianChart/axes/LinearAxis", DoNotGenerateAcw = true)]
	public class LinearAxis : CartesianAxis
	{
		public double Minimum { get; set; } = double.NaN;

		public double Maximum { get; set; } = double.NaN;

		public int DesiredTickCount { get; set; } = 8;

		public double MajorStep { get; set; }
	}
}
