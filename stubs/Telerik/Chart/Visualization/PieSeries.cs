// Stand-in for Telerik's PieSeries (com.telerik.widget.chart.visualization.pieChart): slices whose
// shares are their values over the whole.
using Android.Runtime;
using Com.Telerik.Widget.Chart.Engine.Databinding;
using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Visualization.Common;

namespace Com.Telerik.Widget.Chart.Visualization.PieChart
{
	[Register ("com/telerik/widget/chart/visualization/pieChart/PieSeries", DoNotGenerateAcw = true)]
	public class PieSeries : ChartSeries
	{
		DataPointBinding nameBinding;

		public PieSeries () { }

		public DataPointBinding NameBinding {
			get => nameBinding;
			set {
				nameBinding = value;
				MakePoints ();
			}
		}

		public float RadiusFactor { get; set; } = 1f;

		public float SliceOffset { get; set; }

		protected override DataPoint CreateDataPoint () => new PieDataPoint ();

		protected override void Bind (DataPoint point, Java.Lang.Object item)
		{
			var pie = (PieDataPoint) point;
			var value = ValueBinding?.GetValue (item);
			pie.Value = value == null ? 0 : (double) value;
			pie.Name = nameBinding?.GetValue (item)?.ToString ();
		}

		protected override void OnPointsMade ()
		{
			var total = DataPoints.OfType<PieDataPoint> ().Sum (p => Math.Abs (p.Value));
			foreach (var p in DataPoints.OfType<PieDataPoint> ())
				p.Percent = total == 0 ? 0 : Math.Abs (p.Value) / total * 100;
		}
	}
}
