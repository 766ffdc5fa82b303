// Stand-in for Telerik's BarSeries (com.telerik.widget.chart.visualization.cartesianChart.series.categorical).
using Android.Runtime;

namespace Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.Categorical
{
	[Register ("com/telerik/widget/chart/visualization/cartesianChart/series/categorical/BarSeries", DoNotGenerateAcw = true)]
	public class BarSeries : CategoricalSeries
	{
		public BarSeries () { }

		public bool RoundBarsRadius { get; set; }
	}
}
