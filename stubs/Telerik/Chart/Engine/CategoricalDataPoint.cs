// Stand-in for Telerik's CategoricalDataPoint (com.telerik.widget.chart.engine.dataPoints): a value in a category.
using Android.Runtime;

namespace Com.Telerik.Widget.Chart.Engine.DataPoints
{
	[Register ("com/telerik/widget/chart/engine/dataPoints/CategoricalDataPoint", DoNotGenerateAcw = true)]
	public class CategoricalDataPoint : DataPoint
	{
		public Java.Lang.Object Category { get; set; }

		public double Value { get; set; }
	}
}
