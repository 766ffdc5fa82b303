// Stand-in for Telerik's RadCartesianChartView (com.telerik.widget.chart.visualization.cartesianChart):
// a chart with a horizontal and a vertical axis and its annotations.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Com.Telerik.Widget.Chart.Visualization.Annotations;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes;
using Com.Telerik.Widget.Chart.Visualization.Common;

namespace Com.Telerik.Widget.Chart.Visualization.CartesianChart
{
	[Register ("com/telerik/widget/chart/visualization/cartesianChart/RadCartesianChartView", DoNotGenerateAcw = true)]
	public class RadCartesianChartView : RadChartViewBase
	{
		protected RadCartesianChartView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public RadCartesianChartView (Context context) : base (context) { }

		public RadCartesianChartView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public CartesianAxis HorizontalAxis { get; set; }

		public CartesianAxis VerticalAxis { get; set; }

		public IList<ChartAnnotation> Annotations { get; } = new List<ChartAnnotation> ();
	}
}
