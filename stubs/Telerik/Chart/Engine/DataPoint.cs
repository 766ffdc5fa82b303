// Stand-in for Telerik's DataPoint (com.telerik.widget.chart.engine.dataPoints): a point of a series,
// made from a data item through the series' bindings.
using Android.Runtime;
using Com.Telerik.Widget.Chart.Engine.ElementTree;

namespace Com.Telerik.Widget.Chart.Engine.DataPoints
{
	[Register ("com/telerik/widget/chart/engine/dataPoints/DataPoint", DoNotGenerateAcw = true)]
	public class DataPoint : ChartNode
	{
		internal int index = -1;

		public Java.Lang.Object DataItem { get; set; }

		public bool IsSelected { get; set; }

		public string Label { get; set; }

		public int Index () => index;
	}
}
