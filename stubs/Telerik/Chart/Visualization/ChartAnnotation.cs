// Stand-in for Telerik's ChartAnnotation (com.telerik.widget.chart.visualization.annotations).
using Android.Runtime;

namespace Com.Telerik.Widget.Chart.Visualization.Annotations
{
	[Register ("com/telerik/widget/chart/visualization/annotations/ChartAnnotation", DoNotGenerateAcw = true)]
	public abstract class ChartAnnotation : Java.Lang.Object
	{
		public int StrokeColor { get; set; }

		public float StrokeWidth { get; set; }

		public string Label { get; set; }

		public float LabelSize { get; set; }

		public int LabelColor { get; set; }

		public float LabelHorizontalOffset { get; set; }

		public float LabelVerticalOffset { get; set; }

		public ChartAnnotationLabelLocation LabelLocation { get; set; }

		public Com.Telerik.Widget.Chart.Visualization.Common.VerticalAlignment LabelVerticalAlignment { get; set; }
	}

	public enum ChartAnnotationLabelLocation
	{
		Left = 0,
		Top = 1,
		Right = 2,
		Bottom = 3,
	}
}
