// Stand-in for Telerik's ChartSeries (com.telerik.widget.chart.visualization.common): data shown in a
// chart. Setting the data (or a binding) makes its data points again, each through the value
// binding (and category or name binding).
using System.Collections;
using Android.Content;
using Android.Runtime;
using Com.Telerik.Widget.Chart.Engine.Databinding;
using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Visualization.Common.Renderers;

namespace Com.Telerik.Widget.Chart.Visualization.Common
{
	[Register ("com/telerik/widget/chart/visualization/common/ChartSeries", DoNotGenerateAcw = true)]
	public abstract class ChartSeries : Java.Lang.Object
	{
		IEnumerable data;
		DataPointBinding valueBinding;
		readonly List<DataPoint> points = new ();

		protected ChartSeries () { }

		protected ChartSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public IEnumerable Data {
			get => data;
			set {
				data = value;
				MakePoints ();
			}
		}

		public DataPointBinding ValueBinding {
			get => valueBinding;
			set {
				valueBinding = value;
				MakePoints ();
			}
		}

		public IReadOnlyList<DataPoint> DataPoints => points;

		public bool ShowLabels { get; set; }

		public float LabelMargin { get; set; }

		public float LabelOffset { get; set; }

		public int LabelColor { get; set; }

		public float LabelSize { get; set; }

		public int [] LabelPadding { get; private set; } = new int [4];

		public void SetLabelPadding (int left, int top, int right, int bottom) => LabelPadding = new [] { left, top, right, bottom };

		public IChartLabelRenderer LabelRenderer { get; set; }

		public string LegendTitle { get; set; }

		public bool IsVisibleInLegend { get; set; } = true;

		public bool IsSelected { get; set; }

		public string Family { get; set; }

		public int PaletteIndex { get; set; } = -1;

		public RadChartViewBase Chart { get; internal set; }

		protected abstract DataPoint CreateDataPoint ();

		protected virtual void Bind (DataPoint point, Java.Lang.Object item)
		{
			var value = valueBinding?.GetValue (item);
			if (point is CategoricalDataPoint categorical && value != null)
				categorical.Value = (double) value;
		}

		internal void MakePoints ()
		{
			points.Clear ();
			if (data == null || valueBinding == null)
				return;
			int index = 0;
			foreach (var item in data) {
				var point = CreateDataPoint ();
				point.index = index++;
				point.DataItem = item as Java.Lang.Object;
				Bind (point, point.DataItem);
				points.Add (point);
			}
			OnPointsMade ();
		}

		protected virtual void OnPointsMade () { }
	}
}
