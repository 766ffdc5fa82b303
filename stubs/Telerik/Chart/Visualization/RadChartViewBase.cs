// Stand-in for Telerik's RadChartViewBase (com.telerik.widget.chart.visualization.common): a chart
// view with its series, behaviors and palette; it gives the legend an item per series shown in
// it. Nothing draws.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Com.Telerik.Widget.Chart.Visualization.Behaviors;
using Com.Telerik.Widget.Palettes;
using Com.Telerik.Widget.Primitives.Legend;

namespace Com.Telerik.Widget.Chart.Visualization.Common
{
	[Register ("com/telerik/widget/chart/visualization/common/RadChartViewBase", DoNotGenerateAcw = true)]
	public abstract class RadChartViewBase : global::Android.Widget.FrameLayout, ILegendInfoProvider
	{
		protected RadChartViewBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected RadChartViewBase (Context context) : this (context, null) { }

		protected RadChartViewBase (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Series = new PresenterCollection (this);
			Behaviors = new ChartBehaviorCollection (this);
		}

		public PresenterCollection Series { get; private set; }

		public ChartBehaviorCollection Behaviors { get; private set; }

		public ChartPalette Palette { get; set; } = ChartPalette.Default ();

		public ChartPalette SelectionPalette { get; set; } = ChartPalette.Default ();

		public global::Com.Telerik.Android.Common.ObservableCollection<LegendItem> LegendInfos {
			get {
				var items = new global::Com.Telerik.Android.Common.ObservableCollection<LegendItem> ();
				for (int i = 0; i < Series.Size (); i++) {
					var series = Series.Get (i);
					if (series.IsVisibleInLegend)
						items.Add (new LegendItem { Title = series.LegendTitle });
				}
				return items;
			}
		}
	}
}
