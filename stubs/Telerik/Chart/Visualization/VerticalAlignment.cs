// Stand-in for Telerik's VerticalAlignment (com.telerik.widget.chart.visualization.common).
namespace Com.Telerik.Widget.Chart.Visualization.Common
{
	public enum VerticalAlignment
	{
		Top = 0,
		Center = 1,
		Bottom = 2,
	}
}
