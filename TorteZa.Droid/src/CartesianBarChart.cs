/*
 * A Telerik cartesian bar chart built entirely in its constructor from a finance report view
 * model. It sets a visible categorical horizontal axis and a hidden linear vertical axis bounded
 * by the report's ChartMinValue and ChartMaxValue. It draws a grid line at zero and a labelled one
 * at AnotacionValor, then adds up to three clustered bar series for ingresos, gastos and
 * excluidos, chosen by the flags. The total point count across the included series sets the gap
 * between categories. GetLegendView and MyChartSeries expose the finished chart to a legend and to
 * callers.
 */
using System;
using Android.Content;
using TorteZa.Droid.Entities;
using Java.Util;
using System.Linq;
using Android.Graphics;
using Com.Telerik.Widget.Chart.Engine.Axes.Common;
using Com.Telerik.Widget.Chart.Engine.Series.Combination;
using Com.Telerik.Widget.Chart.Visualization.Annotations;
using Com.Telerik.Widget.Chart.Visualization.Annotations.Cartesian;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.Categorical;
using Com.Telerik.Widget.Chart.Visualization.Common;
using Com.Telerik.Widget.Chart.Visualization.Common.Renderers;
using Com.Telerik.Widget.Primitives.Legend;
using TorteZa.Core.ViewModels;
using Java.Lang;

namespace TorteZa.Droid
{
	public class CartesianBarChart : RadCartesianChartView
	{

		private InformeFinanzasViewModel informe;

		/// <summary>
		/// Kept for the dip-to-pixel conversions and for building the legend view in GetLegendView.
		/// </summary>
		public Context context;

		public Color color;

		public CartesianBarChart(Context _context, InformeFinanzasViewModel _informe, bool includeIngresos, bool includeGastos, bool includeExcluidos, bool ocultarInfoSensible) : base(_context)
		{
			context = _context;
			informe = _informe;

			var categoricalAxis = new CategoricalAxis();
			categoricalAxis.LabelFitMode = AxisLabelFitMode.MultiLine;
			categoricalAxis.LabelTextColor = Color.Rgb(196, 196, 196);
			HorizontalAxis = categoricalAxis;

			// The vertical axis is hidden, so only bar heights and the two grid-line annotations
			// show scale; its bounds come straight from the report.
			var numericalAxis = new LinearAxis();
			numericalAxis.ShowLabels = false;
			numericalAxis.ShowLine = false;
			numericalAxis.Visible = false;
			numericalAxis.DesiredTickCount = 2;
			numericalAxis.Maximum = _informe.ChartMaxValue;
			numericalAxis.Minimum = _informe.ChartMinValue;
			VerticalAxis = numericalAxis;

			// Baseline at value 0 that separates positive bars from negative ones.
			var gridLineZero = new CartesianGridLineAnnotation(VerticalAxis, 0);
			gridLineZero.StrokeColor = Color.Rgb(196, 196, 196);
			gridLineZero.StrokeWidth = 1;
			Annotations.Add(gridLineZero);

			// Reference line at AnotacionValor, labelled with AnotacionString on the left; the
			// label size of 10 dip and the offset of 50 dip are converted to pixels.
			var gridLineNumber = new CartesianGridLineAnnotation(VerticalAxis, _informe.AnotacionValor);
			gridLineNumber.StrokeColor = Color.Rgb(196, 196, 196);
			gridLineNumber.StrokeWidth = 1;
			gridLineNumber.Label = _informe.AnotacionString;
			gridLineNumber.LabelLocation = ChartAnnotationLabelLocation.Left;
			gridLineNumber.LabelSize = DimensionHelper.DipToPx(context, 10);
			gridLineNumber.LabelVerticalAlignment = VerticalAlignment.Bottom;
			gridLineNumber.LabelHorizontalOffset = DimensionHelper.DipToPx(context, 50);
			Annotations.Add(gridLineNumber);

			// Counts data points only for the included series, and a null Valores counts as 0. For
			// example, 3 ingresos values and 2 gastos values with excluidos off give 5. This total
			// goes to every label renderer and picks the axis gap below.
			var totalValores = 0;
			if (includeIngresos)
			{
				totalValores += _informe.Ingresos.Valores?.Count() ?? 0;
			}
			if(includeGastos)
            {
				totalValores += _informe.Gastos.Valores?.Count() ?? 0;
			}
			if (includeExcluidos)
			{
				totalValores += _informe.Excluidos.Valores?.Count() ?? 0;
			}

			if (includeIngresos)
			{
				var barSeriesIngresos = new BarSeries();
				var datosIngresos = GetDataFromInformeFinanzas(_informe.Ingresos);
				barSeriesIngresos.ValueBinding = new ValueBinding();
				barSeriesIngresos.CategoryBinding = new CategoryBinding();
				barSeriesIngresos.LegendTitle = "Ingresos";
				barSeriesIngresos.VerticalAxis = VerticalAxis;
				barSeriesIngresos.Data = datosIngresos;
				// Labels use the N0 format with a euro sign, and the renderer also receives the
				// point total and the flag for hiding sensitive figures.
				barSeriesIngresos.LabelRenderer = new CustomLabelBarChartRenderer(barSeriesIngresos, false, "{0:N0}€", totalValores, ocultarInfoSensible);
				barSeriesIngresos.ShowLabels = true;
				// Cluster mode puts bars of the same category side by side instead of stacking
				// them.
				barSeriesIngresos.CombineMode = ChartSeriesCombineMode.Cluster;
				Series.Add(barSeriesIngresos);
			}

			if (includeGastos)
			{
				var barSeriesGastos = new BarSeries();
				var datosGastos = GetDataFromInformeFinanzas(_informe.Gastos);
				barSeriesGastos.ValueBinding = new ValueBinding();
				barSeriesGastos.CategoryBinding = new CategoryBinding();
				barSeriesGastos.LegendTitle = "Gastos";
				barSeriesGastos.VerticalAxis = VerticalAxis;
				barSeriesGastos.Data = datosGastos;
				barSeriesGastos.LabelRenderer = new CustomLabelBarChartRenderer(barSeriesGastos, false, "{0:N0}€", totalValores, ocultarInfoSensible);
				barSeriesGastos.ShowLabels = true;
				barSeriesGastos.CombineMode = ChartSeriesCombineMode.Cluster;
				Series.Add(barSeriesGastos);
			}

			if (includeExcluidos)
			{
				var barSeriesExcluidos = new BarSeries();
				var datosExcluidos = GetDataFromInformeFinanzas(_informe.Excluidos);
				barSeriesExcluidos.ValueBinding = new ValueBinding();
				barSeriesExcluidos.CategoryBinding = new CategoryBinding();
				barSeriesExcluidos.VerticalAxis = VerticalAxis;
				barSeriesExcluidos.Data = datosExcluidos;
				barSeriesExcluidos.LabelRenderer = new CustomLabelBarChartRenderer(barSeriesExcluidos, false, "{0:N0}€", totalValores, ocultarInfoSensible);
				barSeriesExcluidos.ShowLabels = true;
				barSeriesExcluidos.CombineMode = ChartSeriesCombineMode.Cluster;
				Series.Add(barSeriesExcluidos);
			}
			
			// Chooses GapLength from the point total: 1 point gives 0.8, 0, 2 or 3 points give
			// 0.65, and 4 or more give 0.2. Fewer points therefore leave more empty space around
			// each bar.
			if (totalValores == 1)
			{
				categoricalAxis.PlotMode = AxisPlotMode.BetweenTicks;
				categoricalAxis.GapLength = 0.8f;
				HorizontalAxis = categoricalAxis;
			}
			else if (totalValores < 4)
			{
				categoricalAxis.PlotMode = AxisPlotMode.BetweenTicks;
				categoricalAxis.GapLength = 0.65f;
				HorizontalAxis = categoricalAxis;
			}
			else
			{
				categoricalAxis.PlotMode = AxisPlotMode.BetweenTicks;
				categoricalAxis.GapLength = 0.2f;
				HorizontalAxis = categoricalAxis;
			}
		}

		/// <summary>
		/// Converts a series' Valores into an ArrayList of ValuePair items, using each point's
		/// Fecha.ToString() as the category and Valor as the value. A null Valores gives an empty
		/// list, so that series draws no bars.
		/// </summary>
		private ArrayList GetDataFromInformeFinanzas(ChartSeriePfm source)
		{
			var result = new ArrayList();
			if(source.Valores == null)
            {
				return result;
            }

			var enumerator = source.Valores.GetEnumerator();
			while(enumerator.MoveNext())
            {
				var item = new ValuePair(enumerator.Current.Fecha.ToString(), enumerator.Current.Valor);
				result.Add(item);
            }
			
			return result;
		}

		/// <summary>
		/// Builds a new legend view on each call that lists this chart's series at font size 11.
		/// </summary>
		public Android.Views.View GetLegendView()
        {
			return new MyLegendView(context)
			{
				LegendItemFontSize = 11,
				LegendProvider = this,
			};
		}

		public PresenterCollection MyChartSeries
		{
			get
			{
				return this.Series;
			}
		}
	}
}
