// Stand-in for Telerik's ChartNode (com.telerik.widget.chart.engine.elementTree): an element of a chart
// with its layout slot.
using Android.Runtime;
using Com.Telerik.Android.Common.Math;

namespace Com.Telerik.Widget.Chart.Engine.ElementTree
{
	[Register ("com/telerik/widget/chart/engine/elementTree/ChartNode", DoNotGenerateAcw = true)]
	public class ChartNode : Java.Lang.Object
	{
		public RadRect LayoutSlot { get; set; } = new RadRect ();
	}
}
