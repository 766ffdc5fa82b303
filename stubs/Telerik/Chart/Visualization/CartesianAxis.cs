// Stand-in for Telerik's CartesianAxis (com.telerik.widget.chart.visualization.cartesianChart.axes):
// an axis of a cartesian chart; it keeps how it is shown.
using Android.Runtime;

namespace Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes
{
	[Register ("com/telerik/widget/chart/visualization/cartesianChart/axes/CartesianAxis", DoNotGenerateAcw = true)]
	public abstract class CartesianAxis : Java.Lang.Object
	{
		public bool ShowLabels { get; set; } = true;

		public bool ShowLine { get; set; } = true;

		public bool Visible { get; set; } = true;

		public int LabelTextColor { get; set; }

		public float LabelSize { get; set; }

		public string LabelFormat { get; set; }

		public Com.Telerik.Widget.Chart.Engine.Axes.Common.AxisLabelFitMode LabelFitMode { get; set; }

		public int LineColor { get; set; }

		public float LineThickness { get; set; }

		public int TickColor { get; set; }
	}
}
