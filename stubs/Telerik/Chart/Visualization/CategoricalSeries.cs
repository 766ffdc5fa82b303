// Stand-in for Telerik's CategoricalSeries (com.telerik.widget.chart.visualization.cartesianChart.series.categorical):
// a series of values by category, on the chart's axes or its own.
using Android.Runtime;
using Com.Telerik.Widget.Chart.Engine.Databinding;
using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Engine.Series.Combination;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes;
using Com.Telerik.Widget.Chart.Visualization.Common;

namespace Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.Categorical
{
	[Register ("com/telerik/widget/chart/visualization/cartesianChart/series/categorical/CategoricalSeries", DoNotGenerateAcw = true)]
	public abstract class CategoricalSeries : ChartSeries
	{
		DataPointBinding categoryBinding;

		protected CategoricalSeries () { }

		public DataPointBinding CategoryBinding {
			get => categoryBinding;
			set {
				categoryBinding = value;
				MakePoints ();
			}
		}

		public ChartSeriesCombineMode CombineMode { get; set; }

		public CartesianAxis HorizontalAxis { get; set; }

		public CartesianAxis VerticalAxis { get; set; }

		protected override DataPoint CreateDataPoint () => new CategoricalDataPoint ();

		protected override void Bind (DataPoint point, Java.Lang.Object item)
		{
			base.Bind (point, item);
			((CategoricalDataPoint) point).Category = categoryBinding?.GetValue (item);
		}
	}
}
