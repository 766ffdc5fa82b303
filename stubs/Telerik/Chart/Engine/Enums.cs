// Stand-ins for Telerik's chart enumerations (com.telerik.widget.chart.engine.*).
namespace Com.Telerik.Widget.Chart.Engine.Axes.Common
{
	public enum AxisPlotMode
	{
		BetweenTicks = 0,
		OnTicks = 1,
		OnTicksPadded = 2,
	}

	public enum AxisLabelFitMode
	{
		None = 0,
		MultiLine = 1,
		Rotate = 2,
	}
}

namespace Com.Telerik.Widget.Chart.Engine.Series.Combination
{
	public enum ChartSeriesCombineMode
	{
		None = 0,
		Cluster = 1,
		Stack = 2,
		Stack100 = 3,
	}
}
