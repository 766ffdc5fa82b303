// Stand-ins for Telerik's chart behaviors (com.telerik.widget.chart.visualization.behaviors): the
// behaviors of a chart; selecting a data point or a series (SelectDataPoint, SelectSeries, as a tap
// would) marks it selected as the selection mode allows and tells the selection listener.
using Android.Runtime;
using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Visualization.Common;

namespace Com.Telerik.Widget.Chart.Visualization.Behaviors
{
	[Register ("com/telerik/widget/chart/visualization/behaviors/ChartBehavior", DoNotGenerateAcw = true)]
	public abstract class ChartBehavior : Java.Lang.Object
	{
		public RadChartViewBase Chart { get; internal set; }
	}

	public sealed class ChartBehaviorCollection : Java.Lang.Object
	{
		readonly RadChartViewBase owner;
		readonly List<ChartBehavior> behaviors = new ();

		internal ChartBehaviorCollection (RadChartViewBase owner)
		{
			this.owner = owner;
		}

		public bool Add (ChartBehavior behavior)
		{
			behavior.Chart = owner;
			behaviors.Add (behavior);
			return true;
		}

		public bool Remove (ChartBehavior behavior) => behaviors.Remove (behavior);

		public int Size () => behaviors.Count;

		public ChartBehavior Get (int index) => behaviors [index];
	}

	public enum ChartSelectionMode
	{
		None = 0,
		Single = 1,
		Multiple = 2,
	}

	public static class ChartPanZoomMode
	{
		public const int None = 0;
		public const int Horizontal = 1;
		public const int Vertical = 2;
		public const int Both = 3;
	}

	public enum ChartPanAndZoomMode
	{
		None = 0,
		Horizontal = 1,
		Vertical = 2,
		Both = 3,
	}

	[Register ("com/telerik/widget/chart/visualization/behaviors/ChartSelectionChangeListener", "", "Com.Telerik.Widget.Chart.Visualization.Behaviors.IChartSelectionChangeListenerInvoker")]
	public interface IChartSelectionChangeListener : IJavaObject
	{
		void OnSelectionChanged (ChartSelectionContext context);
	}

	[Register ("com/telerik/widget/chart/visualization/behaviors/ChartSelectionContext", DoNotGenerateAcw = true)]
	public sealed class ChartSelectionContext : Java.Lang.Object
	{
		readonly DataPoint dataPoint;
		readonly ChartSeries series;

		internal ChartSelectionContext (ChartSeries series, DataPoint dataPoint)
		{
			this.series = series;
			this.dataPoint = dataPoint;
		}

		public DataPoint SelectedDataPoint () => dataPoint;

		public ChartSeries SelectedSeries () => series;
	}

	[Register ("com/telerik/widget/chart/visualization/behaviors/ChartSelectionBehavior", DoNotGenerateAcw = true)]
	public class ChartSelectionBehavior : ChartBehavior
	{
		IChartSelectionChangeListener listener;

		public ChartSelectionMode DataPointsSelectionMode { get; set; } = ChartSelectionMode.Single;

		public ChartSelectionMode SeriesSelectionMode { get; set; } = ChartSelectionMode.None;

		public void SetSelectionChangeListener (IChartSelectionChangeListener listener) => this.listener = listener;

		public void SelectDataPoint (ChartSeries series, DataPoint point)
		{
			if (DataPointsSelectionMode == ChartSelectionMode.None)
				return;
			if (DataPointsSelectionMode == ChartSelectionMode.Single && Chart != null)
				for (int i = 0; i < Chart.Series.Size (); i++)
					foreach (var other in Chart.Series.Get (i).DataPoints)
						if (other != point)
							other.IsSelected = false;
			point.IsSelected = !point.IsSelected;
			listener?.OnSelectionChanged (new ChartSelectionContext (series, point.IsSelected ? point : null));
		}

		public void SelectSeries (ChartSeries series)
		{
			if (SeriesSelectionMode == ChartSelectionMode.None)
				return;
			series.IsSelected = !series.IsSelected;
			listener?.OnSelectionChanged (new ChartSelectionContext (series.IsSelected ? series : null, null));
		}
	}

	[Register ("com/telerik/widget/chart/visualization/behaviors/ChartPanAndZoomBehavior", DoNotGenerateAcw = true)]
	public class ChartPanAndZoomBehavior : ChartBehavior
	{
		public int PanMode { get; set; } = ChartPanZoomMode.Both;

		public int ZoomMode { get; set; } = ChartPanZoomMode.Both;
	}
}
