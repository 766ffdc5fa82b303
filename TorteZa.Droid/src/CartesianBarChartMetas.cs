/*
 * Builds a bar chart view with up to two clustered bar series, income and expenses, taken from an
 * InformeMetasViewModel, and can hand out a legend view for it. The constructor sets up a category
 * axis along the bottom and a hidden linear axis whose minimum comes from the view model. It then
 * adds each requested series, with its points converted by GetDataFromInformeMetas and its labels
 * drawn by CustomLabelRenderer. GetLegendView makes a legend whose provider is this chart, so it
 * reflects the series added in the constructor.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Com.Telerik.Widget.Chart.Engine.Axes.Common;
using Com.Telerik.Widget.Chart.Engine.Databinding;
using Com.Telerik.Widget.Chart.Engine.Series.Combination;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.Categorical;
using Com.Telerik.Widget.Chart.Visualization.Common;
using Com.Telerik.Widget.Chart.Visualization.Common.Renderers;
using Com.Telerik.Widget.Primitives.Legend;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Entities;
using TorteZa.Droid.Entities.Charts;
using Java.Util;

namespace TorteZa.Droid;

public class CartesianBarChartMetas : RadCartesianChartView
{
    public Context context;
    public PresenterCollection MyChartSeries
    {
        get
        {
            return this.Series;
        }
    }
    InformeMetasViewModel informe;
    public Java.Util.ArrayList ingresosData;
    public Java.Util.ArrayList gastosData;
    public CartesianBarChartMetas(Context _context, InformeMetasViewModel _informe, bool includeIngresos, bool includeGastos, bool includeExcluidos, bool _ocultarInfoSensible)
        : base(_context)
    {

        context = _context;
        informe = _informe;

        CategoricalAxis horizontalAxis = new CategoricalAxis();
        horizontalAxis.GapLength = 0.1f;
        horizontalAxis.LabelFitMode = AxisLabelFitMode.MultiLine;
        // Each category label is written as "Días" with the category text on the line below, and
        // the MultiLine fit mode lets it take both lines.
        horizontalAxis.LabelFormat = "Días\n{0}";
        this.HorizontalAxis = horizontalAxis;

        LinearAxis verticalAxis = new LinearAxis();
        verticalAxis.ShowLabels = false;
        verticalAxis.ShowLine = false;
        verticalAxis.Visible = false;
        verticalAxis.DesiredTickCount = 2;
        // Only the lower bound is pinned here from the view model; no Maximum is set, unlike the
        // excluded-movements chart, which pins both.
        verticalAxis.Minimum = _informe.ChartMinValue;

        this.VerticalAxis = verticalAxis;

        ingresosData = new Java.Util.ArrayList();
        gastosData = new Java.Util.ArrayList();

        // Each flag adds one series. With both set, the two series share the vertical axis and,
        // through Cluster mode, their bars for the same category stand side by side.
        if (includeIngresos)
        {
            BarSeries firstSeries = new BarSeries();
            Java.Util.ArrayList firstData = GetDataFromInformeMetas(informe.Ingresos);
            firstSeries.LegendTitle = "Ingresos";
            firstSeries.ValueBinding = new ValueBinding();
            firstSeries.CategoryBinding = new CategoryBinding();
            firstSeries.VerticalAxis = verticalAxis;
            firstSeries.Data = firstData;
            firstSeries.ShowLabels = true;
            firstSeries.SetLabelPadding(0, 1, 0, 1);
            firstSeries.LabelMargin = 2;
            // false marks this as the income series. The renderer prints amounts with two decimals
            // and blanks every label when sensitive info is hidden.
            firstSeries.LabelRenderer = new CustomLabelRenderer(firstSeries, false, "{0:F2}€", _ocultarInfoSensible);
            firstSeries.CombineMode = ChartSeriesCombineMode.Cluster;
            this.Series.Add(firstSeries);
        }

        if (includeGastos)
        {
            BarSeries secondSeries = new BarSeries();
            Java.Util.ArrayList secondData = GetDataFromInformeMetas(informe.Gastos);

            secondSeries.LegendTitle = "Gastos";
            secondSeries.ValueBinding = new ValueBinding();
            secondSeries.CategoryBinding = new CategoryBinding();
            secondSeries.VerticalAxis = verticalAxis;
            secondSeries.Data = secondData;
            secondSeries.ShowLabels = true;
            secondSeries.SetLabelPadding(0, 2, 0, 1);
            secondSeries.LabelMargin = 2;
            // true marks the expense series; apart from that flag, its labels are built the same
            // way as the income ones.
            secondSeries.LabelRenderer = new CustomLabelRenderer(secondSeries, true, "{0:F2}€", _ocultarInfoSensible);
            secondSeries.CombineMode = ChartSeriesCombineMode.Cluster;
            this.Series.Add(secondSeries);
        }
    }
    /// <summary>
    /// Turns each value of the series into a ValuePair keyed by its date's ToString() text, using
    /// the absolute amount, so a Valor of -120.5 becomes a bar of height 120.5. A null Valores
    /// gives an empty list, so the series is added with no bars instead of failing.
    /// </summary>
    private Java.Util.ArrayList GetDataFromInformeMetas(ChartSerieMeta source)
    {
        var list = new Java.Util.ArrayList();
        if (source.Valores == null)
            return list;
        foreach (var item in source.Valores)
        {
            var aux = new Entities.ValuePair(item.Fecha.ToString(), item.Valor < 0 ? Math.Abs(item.Valor) : item.Valor);
            list.Add(aux);
        }
        return list;
    }

    /// <summary>
    /// Legend items come from the series' LegendTitle values ("Ingresos", "Gastos"), since the
    /// chart itself is set as the legend provider.
    /// </summary>
    public View GetLegendView()
    {
        RadLegendView legendView = new RadLegendView(this.context);
        legendView.LegendProvider = this;
        return legendView;
    }


}
