// Stand-in for Telerik's DoughnutSeries (com.telerik.widget.chart.visualization.pieChart): a pie with a hole.
using Android.Runtime;

namespace Com.Telerik.Widget.Chart.Visualization.PieChart
{
	[Register ("com/telerik/widget/chart/visualization/pieChart/DoughnutSeries", DoNotGenerateAcw = true)]
	public class DoughnutSeries : PieSeries
	{
		public float InnerRadiusFactor { get; set; } = 0.5f;
	}
}
