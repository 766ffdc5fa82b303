// Stand-in for Telerik's CartesianGridLineAnnotation (com.telerik.widget.chart.visualization.annotations.cartesian):
// a line across the chart at a value of an axis.
using Android.Runtime;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes;

namespace Com.Telerik.Widget.Chart.Visualization.Annotations.Cartesian
{
	[Register ("com/telerik/widget/chart/visualization/annotations/cartesian/CartesianGridLineAnnotation", DoNotGenerateAcw = true)]
	public class CartesianGridLineAnnotation : ChartAnnotation
	{
		public CartesianGridLineAnnotation (CartesianAxis axis, Java.Lang.Object value)
		{
			Axis = axis;
			Value = value;
		}

		public CartesianAxis Axis { get; }

		public Java.Lang.Object Value { get; }
	}
}
