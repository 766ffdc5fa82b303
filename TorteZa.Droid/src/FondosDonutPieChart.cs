/*
 * Builds a doughnut chart of a fund account's composition from the view model it receives. The
 * constructor turns each composition entry into a name and number pair in a Java list, then binds
 * that list to a single labelled doughnut series. GetLegendView produces a legend that reads its
 * entries from this chart.
 */
using Android.Content.Res;
using System;
using System.Collections.Generic;
using Com.Telerik.Widget.Chart.Visualization.PieChart;
using Android.Content;
using Java.Util;
using TorteZa.Droid.Entities;
using Android.Views;
using Com.Telerik.Widget.Primitives.Legend;
using TorteZa.Core.ViewModels;
using Java.Lang;

namespace TorteZa.Droid
{
    public class FondosDonutPieChart : RadPieChartView
    {
        public Context context;
        public CuentaFondoDetailViewModel viewModel;
        public FondosDonutPieChart(Context _context, CuentaFondoDetailViewModel _viewModel) : base(_context)
        {
            this.context = _context;
            this.viewModel = _viewModel;

            // A null composition gives an empty list, so the chart shows no slices instead of
            // failing.
            var data = GetDataFromTiposFondosList(_viewModel.Composicion);
            DoughnutSeries series = new DoughnutSeries();
            series.NameBinding = new KeyValueDonutBinding("Nombre");
            series.ValueBinding = new KeyValueDonutBinding("Porcentaje");
            series.Data = data;
            series.ShowLabels = true;
            series.LabelOffset = 50;
            series.SetLabelPadding(0, 0, 0, 0);
            series.LabelRenderer = new CustomPieSeriesLabelRenderer(series);
            series.InnerRadiusFactor = 0.5f;
            series.IsVisibleInLegend = true;
            this.Series.Add(series);
        }

        /// <summary>
        /// Uses the context stored by the constructor; the chart itself is the legend's provider.
        /// </summary>
        public Android.Views.View GetLegendView()
        {
            return new Com.Telerik.Widget.Primitives.Legend.RadLegendView(context)
            {
                LegendProvider = this
            };
        }

        private ArrayList GetDataFromTiposFondosList(System.Collections.Generic.IEnumerable<ProporcionTipoFondoCuentaFondoViewModel> source)
        {
            var list = new ArrayList();
            if (source == null)
            {
                return list;
            }
            foreach (var item in source)
            {
                // The percentage is turned into text and parsed back as a double, so a value of 25
                // becomes "25" and then 25.0.
                var pair = new ValuePair(item.Nombre.ToString(), System.Double.Parse(item.Porcentaje.ToString()));
                list.Add(pair);
            }
            return list;
        }
    }
}
