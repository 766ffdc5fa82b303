// Stand-in for Telerik's RadPieChartView (com.telerik.widget.chart.visualization.pieChart).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Com.Telerik.Widget.Chart.Visualization.Common;

namespace Com.Telerik.Widget.Chart.Visualization.PieChart
{
	[Register ("com/telerik/widget/chart/visualization/pieChart/RadPieChartView", DoNotGenerateAcw = true)]
	public class RadPieChartView : RadChartViewBase
	{
		protected RadPieChartView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public RadPieChartView (Context context) : base (context) { }

		public RadPieChartView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}
