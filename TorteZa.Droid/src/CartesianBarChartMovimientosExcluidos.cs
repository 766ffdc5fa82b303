/*
 * Builds a single-series bar chart of excluded movements from an InformeFinanzasViewModel. It has
 * a hidden vertical axis whose range is fixed by the view model and two gray horizontal reference
 * lines, one at zero and one at a labelled value from the view model. The number of points is
 * counted before the series is built, because it drives both label truncation in
 * CustomLabelBarChartRenderer and the gap between bars on the category axis.
 * GetDataFromInformeFinanzas converts the values while keeping their sign, and GetLegendView
 * returns a MyLegendView bound to this chart.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Com.Telerik.Widget.Chart.Engine.Axes.Common;
using Com.Telerik.Widget.Chart.Engine.Databinding;
using Com.Telerik.Widget.Chart.Engine.Series.Combination;
using Com.Telerik.Widget.Chart.Visualization.Annotations;
using Com.Telerik.Widget.Chart.Visualization.Annotations.Cartesian;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.Categorical;
using Com.Telerik.Widget.Chart.Visualization.Common;
using Com.Telerik.Widget.Chart.Visualization.Common.Renderers;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Entities;
using TorteZa.Droid.Entities.Charts;
using Java.Lang;
using Java.Util;

namespace TorteZa.Droid;

public class CartesianBarChartMovimientosExcluidos : RadCartesianChartView
{
    public Context context;
    public Color color;
    public PresenterCollection MyChartSeries
    {
        get
        {
            return this.Series;
        }
    }
    private InformeFinanzasViewModel informe;
    public CartesianBarChartMovimientosExcluidos(Context _context, InformeFinanzasViewModel _informe, bool ocultarInfoSensible)
        : base(_context)
    {

        context = _context;
        informe = _informe;

        CategoricalAxis horizontalAxis = new CategoricalAxis();
        horizontalAxis.LabelFitMode = AxisLabelFitMode.MultiLine;
        // Axis labels use the same gray as the two reference lines added below.
        horizontalAxis.LabelTextColor = (int)Color.Rgb(196, 196, 196);

        this.HorizontalAxis = horizontalAxis;

        LinearAxis verticalAxis = new LinearAxis();
        verticalAxis.ShowLabels = false;
        verticalAxis.ShowLine = false;
        verticalAxis.Visible = false;
        verticalAxis.DesiredTickCount = 2;
        // Both bounds come from the view model, so the bars and both reference lines share one
        // fixed scale.
        verticalAxis.Maximum = _informe.ChartMaxValue;
        verticalAxis.Minimum = _informe.ChartMinValue;

        this.VerticalAxis = verticalAxis;

        //0
        CartesianGridLineAnnotation firstPropertyLineAnnotation =
            new CartesianGridLineAnnotation(this.VerticalAxis, 0);
        firstPropertyLineAnnotation.StrokeColor = (int)Color.Rgb(196, 196, 196);
        firstPropertyLineAnnotation.StrokeWidth = 1;

        this.Annotations.Add(firstPropertyLineAnnotation);

        //prioridadGasto
        CartesianGridLineAnnotation secondPropertyLineAnnotation =
            new CartesianGridLineAnnotation(this.VerticalAxis, informe.AnotacionValor);
        secondPropertyLineAnnotation.StrokeColor = (int)Color.Rgb(196, 196, 196);
        secondPropertyLineAnnotation.StrokeWidth = 1;
        secondPropertyLineAnnotation.Label = informe.AnotacionString;
        secondPropertyLineAnnotation.LabelLocation = ChartAnnotationLabelLocation.Left;
        secondPropertyLineAnnotation.LabelSize = DimensionHelper.DipToPx(context, 10);
        secondPropertyLineAnnotation.LabelVerticalAlignment = VerticalAlignment.Bottom;
        secondPropertyLineAnnotation.LabelHorizontalOffset = DimensionHelper.DipToPx(context, 50);
        this.Annotations.Add(secondPropertyLineAnnotation);


        // Valores may be null, as GetDataFromInformeFinanzas allows; a null Valores counts as zero
        // columns.
        int numColumnas = informe.Excluidos.Valores?.Count() ?? 0;
        BarSeries series = new BarSeries();
        Java.Util.ArrayList data = GetDataFromInformeFinanzas(informe.Excluidos);
        series.ValueBinding = new Entities.ValueBinding();
        series.CategoryBinding = new Entities.CategoryBinding();
        series.VerticalAxis = this.VerticalAxis;
        series.Data = data;
        // The column count goes to the renderer so labels are cut shorter as more bars share the
        // width. The format prints amounts with no decimals.
        series.LabelRenderer = new CustomLabelBarChartRenderer(series, false, "{0:N0}€", numColumnas, ocultarInfoSensible);
        series.ShowLabels = true;
        series.CombineMode = ChartSeriesCombineMode.Cluster;
        this.Series.Add(series);

        // Fewer bars get a wider gap, so each bar stays narrow: one bar uses 0.8, two or three use
        // 0.65, and four or more use 0.2. A count of zero, from a null or empty Valores, falls
        // into the 0.65 branch.
        if (numColumnas == 1)
        {
            horizontalAxis.PlotMode = AxisPlotMode.BetweenTicks;
            horizontalAxis.GapLength = 0.8f;
            this.HorizontalAxis = horizontalAxis;
        }
        else if (numColumnas < 4)
        {
            horizontalAxis.PlotMode = AxisPlotMode.BetweenTicks;
            horizontalAxis.GapLength = 0.65f;
            this.HorizontalAxis = horizontalAxis;
        }
        else
        {
            horizontalAxis.PlotMode = AxisPlotMode.BetweenTicks;
            horizontalAxis.GapLength = 0.2f;
            this.HorizontalAxis = horizontalAxis;
        }
    }
    /// <summary>
    /// Unlike the goals chart, values keep their sign here, so a negative amount reaches the chart
    /// as is. A null Valores yields an empty list.
    /// </summary>
    private Java.Util.ArrayList GetDataFromInformeFinanzas(ChartSeriePfm source)
    {
        var list = new Java.Util.ArrayList();
        if (source.Valores == null)
            return list;
        foreach (var item in source.Valores)
        {
            var aux = new Entities.ValuePair(item.Fecha.ToString(), item.Valor);
            list.Add(aux);
        }
        return list;
    }

    /// <summary>
    /// MyLegendView supplies its own adapter and text style; the font size of 11 is set here
    /// together with the provider.
    /// </summary>
    public View GetLegendView()
    {
        return new MyLegendView(this.context)
        {
            LegendItemFontSize = 11,
            LegendProvider = this
        };
    }
}
