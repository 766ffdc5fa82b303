/*
 * Shows a goal's savings report as a bar chart with a legend and period arrows, and turns a tapped
 * bar into a selection on the view model. The view model's Grafica reaches the Grafica property
 * through a binding; when it holds values, the chart and legend containers are rebuilt, and they
 * are rebuilt again whenever OcultarInfoSensible changes. Each rebuild creates a new
 * InformeMetasPanel kept in _informeMeta, which the legend step reads, so the chart must be built
 * before the legend. The fragment registers itself as the chart's selection listener and maps the
 * selected point's index back to the report data.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Engine.ElementTree;
using Com.Telerik.Widget.Chart.Visualization.Behaviors;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.Categorical;
using Com.Telerik.Widget.Chart.Visualization.Common;
using Com.Telerik.Widget.Legend;
using Com.Telerik.Widget.Palettes;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.ComponentModel;
using System.Linq;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainContent, true)]
    [Register("torteza.droid.views.DashboardMetaView")]
    public class DashboardMetaView
      : BaseFragment<DashboardMetaViewModel>, global::Com.Telerik.Widget.Chart.Visualization.Behaviors.IChartSelectionChangeListener
    {
        private LinearLayout chartAhorroAutomatizado;
        private LinearLayout legendChartContainer;

        private ImageView informeLeft;
        private ImageView informeRight;

        /// <summary>
        /// Panel from the latest rebuild; it is replaced each time and is read by
        /// CreateLegendChartAhorros.
        /// </summary>
        private InformeMetasPanel _informeMeta;
        protected override int FragmentId => Resource.Layout.fragment_dashboard_meta;

        AndroidX.AppCompat.Widget.Toolbar toolbar;
        View toolbarContainer;

        private InformeMetasViewModel grafica;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbarContainer = view.FindViewById<View>(Resource.Id.toolbarContainer);

            chartAhorroAutomatizado = view.FindViewById<LinearLayout>(Resource.Id.chartAhorroAutomatizado);
            legendChartContainer = view.FindViewById<LinearLayout>(Resource.Id.legendChartContainer);
            informeLeft = view.FindViewById<ImageView>(Resource.Id.informeLeft);
            informeRight = view.FindViewById<ImageView>(Resource.Id.informeRight);

            var bindingSet = this.CreateBindingSet<DashboardMetaView, DashboardMetaViewModel>();
            // Applying this binding pushes the current Grafica into the setter, so the containers
            // and arrows must already be looked up above.
            bindingSet.Bind(this).For(v => v.Grafica).To(vm => vm.Grafica);
            bindingSet.Apply();

            return view; 
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;
            toolbarContainer.Visibility = ViewStates.Visible;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            if (toolbarContainer != null)
            { 
                toolbarContainer.Visibility = ViewStates.Gone;
            }

            if (toolbar != null)
            { 
                toolbar.Visibility = ViewStates.Visible;
            }

            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The panel receives OcultarInfoSensible only in its constructor, so a change to that
            // flag needs a new chart and legend.
            if (e.PropertyName == nameof(DashboardMetaViewModel.OcultarInfoSensible))
            {
                CreateChartIngresosGastos(chartAhorroAutomatizado);
                CreateLegendChartAhorros(legendChartContainer);
            }
        }

        private void CreateChartIngresosGastos(LinearLayout container)
        {
            // Old views are removed first so that repeated rebuilds replace the chart instead of
            // stacking copies in the container.
            container.RemoveAllViews();
            var chart = CreateChart(ViewModel.Grafica);
            container.AddView(chart);

            if (informeLeft != null)
            {
                // Removing before adding keeps one handler on each arrow even though this method
                // runs on every rebuild.
                informeLeft.Click -= InformeLeft_Click;
                informeLeft.Click += InformeLeft_Click;
            }

            if (informeRight != null)
            {
                informeRight.Click -= InformeRight_Click;
                informeRight.Click += InformeRight_Click;
            }
        }

        private void InformeLeft_Click(object sender, EventArgs e)
        {
            ViewModel.IrPeriodoAnteriorCommand.ExecuteAsync();
        }

        private void InformeRight_Click(object sender, EventArgs e)
        {
            ViewModel.IrPeriodoPosteriorCommand.ExecuteAsync();
        }

        private View CreateChart(InformeMetasViewModel informe)
        {
            // The panel is built from ViewModel.Grafica and the current flag; selection and
            // palette changes apply only when its MyChart is a CartesianBarChartMetas.
            _informeMeta = new InformeMetasPanel(this.Context, ViewModel.Grafica, ViewModel.OcultarInfoSensible, null, null);

            if (_informeMeta.MyChart is CartesianBarChartMetas chart)
            {
      
                var chartSelectionBehavior = new global::Com.Telerik.Widget.Chart.Visualization.Behaviors.ChartSelectionBehavior();
                // Series selection is off and at most one data point can be selected, so
                // OnSelectionChanged handles one bar at a time.
                chartSelectionBehavior.SeriesSelectionMode = global::Com.Telerik.Widget.Chart.Visualization.Behaviors.ChartSelectionMode.None;
                chartSelectionBehavior.DataPointsSelectionMode = global::Com.Telerik.Widget.Chart.Visualization.Behaviors.ChartSelectionMode.Single;

                // Establecer esta clase (la actividad o fragmento actual) como listener de eventos de selección
                chartSelectionBehavior.SetSelectionChangeListener(this);

                chart.Behaviors.Add(chartSelectionBehavior);

                // The palette is cloned, its first two Bar entries get fixed fill and stroke
                // colours, and the modified copy is assigned back to the chart.
                var palette = chart.Palette.ClonePalette();
                var port1 = palette.GetEntry("Bar", 0);
                var port2 = palette.GetEntry("Bar", 1);

                port1.Fill = Android.Graphics.Color.Rgb(40, 123, 187);
                port1.Stroke = Android.Graphics.Color.Rgb(40, 123, 187);

                port2.Fill = Android.Graphics.Color.Rgb(79, 196, 207);
                port2.Stroke = Android.Graphics.Color.Rgb(79, 196, 207);

                chart.Palette = palette;
            }
            
            return _informeMeta;
        }

        private void CreateLegendChartAhorros(LinearLayout legendChartContainer)
        {
            legendChartContainer.RemoveAllViews();
            // Uses the panel made by the last CreateChart call, which is why this step runs after
            // CreateChartIngresosGastos.
            var legendView = _informeMeta.MyChart.GetLegendView();

            legendChartContainer.AddView(legendView);
        }

        /// <summary>
        /// Only the point's index is used: it is looked up in Ingresos.Valores first, and in
        /// Gastos.Valores only when Ingresos has no non-null value at that index. With 3 income
        /// values and 5 expense values, index 4 resolves to Gastos.Valores[4], while index 1
        /// resolves to Ingresos.Valores[1].
        /// </summary>
        public void OnSelectionChanged(ChartSelectionContext selectionData)
        {
            // Obtener el DataPoint seleccionado a partir del contexto de selección
            var selectedDataPoint = selectionData.SelectedDataPoint();

            // Si no hay DataPoint seleccionado, salimos del método
            if (selectedDataPoint == null)
            {
                return;
            }

            // Inicializar el DataPointMeta a nulo
            ChartDataPointMeta dataPointMeta = null;

            // Tratar de obtener el DataPointMeta del índice del DataPoint en la lista de Ingresos
            dataPointMeta = ViewModel.Grafica.Ingresos.Valores.ElementAtOrDefault(selectedDataPoint.Index());

            // Si no se encuentra en Ingresos, intentamos buscar en la lista de Gastos
            if (dataPointMeta == null)
            {
                dataPointMeta = ViewModel.Grafica.Gastos.Valores.ElementAtOrDefault(selectedDataPoint.Index());
            }

            // Si encontramos un DataPointMeta válido, procesamos los datos
            if (dataPointMeta != null)
            {
                ViewModel.SeleccionarValorGraficaCommand.ExecuteAsync(dataPointMeta);
                // The selection is cleared once it has been handled, so the bar does not stay
                // marked as selected.
                selectedDataPoint.IsSelected = false;
            }
        }

        public InformeMetasViewModel Grafica
        {
            get
            {
                return grafica;
            }
            set
            {
                grafica = value;

                // The chart is rebuilt only when Ingresos or Gastos has a non-null, non-empty
                // Valores list; a null Grafica, or one with only empty lists, is stored without
                // redrawing and leaves the previous chart on screen.
                if ((value is { Ingresos: { Valores: not null } } is true && grafica.Ingresos.Valores.Any()) ||
                    (value is { Gastos: { Valores: not null } } is true && grafica.Gastos.Valores.Any()))
                { 
                    CreateChartIngresosGastos(chartAhorroAutomatizado);
                    CreateLegendChartAhorros(legendChartContainer);
                }
            }
        }
    }
}
