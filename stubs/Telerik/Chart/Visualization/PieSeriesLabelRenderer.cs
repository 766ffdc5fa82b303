// Stand-in for Telerik's PieSeriesLabelRenderer (com.telerik.widget.chart.visualization.pieChart): a
// slice's label: its value as text (GetLabelText), drawn beside it (nothing draws here).
using Android.Graphics;
using Android.Runtime;
using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Engine.ElementTree;
using Com.Telerik.Widget.Chart.Visualization.Common.Renderers;

namespace Com.Telerik.Widget.Chart.Visualization.PieChart
{
	[Register ("com/telerik/widget/chart/visualization/pieChart/PieSeriesLabelRenderer", DoNotGenerateAcw = true)]
	public class PieSeriesLabelRenderer : BaseLabelRenderer
	{
		public PieSeriesLabelRenderer (PieSeries owner) : base (owner) { }

		protected PieSeriesLabelRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected virtual string GetLabelText (DataPoint dataPoint) => dataPoint is PieDataPoint pie ? pie.Value.ToString (System.Globalization.CultureInfo.CurrentCulture) : dataPoint?.Label;

		public override void RenderLabel (Canvas canvas, ChartNode relatedLabelNode)
		{
			// This only sets the point's Label and draws nothing on the canvas, unlike the real
			// renderer, which paints the label.
			if (relatedLabelNode is DataPoint point)
				point.Label = GetLabelText (point);
		}
	}
}
