// Stand-in for Telerik's ChartLabelRenderer interface (com.telerik.widget.chart.visualization.common.renderers).
using Android.Graphics;
using Android.Runtime;
using Com.Telerik.Widget.Chart.Engine.ElementTree;

namespace Com.Telerik.Widget.Chart.Visualization.Common.Renderers
{
	[Register ("com/telerik/widget/chart/visualization/common/renderers/ChartLabelRenderer", "", "Com.Telerik.Widget.Chart.Visualization.Common.Renderers.IChartLabelRendererInvoker")]
	public interface IChartLabelRenderer : IJavaObject
	{
		void RenderLabel (Canvas canvas, ChartNode relatedLabelNode);
	}
}
