// Stand-in for Telerik's PieDataPoint (com.telerik.widget.chart.engine.dataPoints): a slice: its value
// and its share of the whole.
using Android.Runtime;

namespace Com.Telerik.Widget.Chart.Engine.DataPoints
{
	[Register ("com/telerik/widget/chart/engine/dataPoints/PieDataPoint", DoNotGenerateAcw = true)]
	public class PieDataPoint : DataPoint
	{
		public double Value { get; set; }

		public double Percent { get; internal set; }

		public string Name { get; set; }
	}
}
