// Stand-in for Telerik's PresenterCollection (com.telerik.widget.chart.visualization.common): the
// series of a chart.
using System.Collections;
using Android.Runtime;

namespace Com.Telerik.Widget.Chart.Visualization.Common
{
	[Register ("com/telerik/widget/chart/visualization/common/PresenterCollection", DoNotGenerateAcw = true)]
	public class PresenterCollection : Java.Lang.Object, IEnumerable
	{
		readonly RadChartViewBase owner;
		readonly List<ChartSeries> series = new ();

		internal PresenterCollection (RadChartViewBase owner)
		{
			this.owner = owner;
		}

		public int Size () => series.Count;

		public ChartSeries Get (int index) => series [index];

		public bool Add (ChartSeries item)
		{
			item.Chart = owner;
			series.Add (item);
			return true;
		}

		public bool Remove (ChartSeries item) => series.Remove (item);

		public void Clear () => series.Clear ();

		public IEnumerator GetEnumerator () => series.GetEnumerator ();
	}
}
