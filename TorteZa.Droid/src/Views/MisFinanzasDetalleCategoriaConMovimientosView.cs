/*
 * Fragment for one category's detail: a bar chart whose kind depends on TipoSerie (income,
 * expenses or excluded movements) above a list of movements grouped under headers. OnResume
 * subscribes to the view model, re-announces any loaded report and swaps the host activity's
 * toolbar for this layout's own toolbar container; OnStop puts the toolbar back. The chart is
 * rebuilt when InformeFinanzas or OcultarInfoSensible changes, wrapped in an animation panel, and
 * given selection and horizontal pan behaviours. Tapping a bar calls OnSelectionChanged, which
 * maps the bar's index to an income or expense point and hands it to a view model command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Telerik.Widget.Chart.Visualization.Behaviors;
using Com.Telerik.Widget.Chart.Visualization.Behaviors.Animations;
using Com.Telerik.Widget.Chart.Visualization.Common;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasDetalleCategoriaConMovimientosView")]
    public class MisFinanzasDetalleCategoriaConMovimientosView : BaseFragment<MisFinanzasDetalleCategoriaConMovimientosViewModel>, ILocalizationHandler, IChartSelectionChangeListener
    {
        private View view;
        private MovimientosFinanzasAdapter adapter;
        private NoDataView emptyView;
        private MvxRecyclerView rvMovimientos;
        private LinearLayout chartIngresosGastosContainer;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private View toolbarContainer;

        protected override int FragmentId => Resource.Layout.MisFinanzasDetalleCategoriaConMovimientosView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            emptyView = view.FindViewById<NoDataView>(Resource.Id.ndvSinDatos);
            // The toolbar is looked up on the activity, not on this fragment's view, so hiding it
            // outlives the fragment; that is why OnStop restores it.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.appToolBar);
            toolbarContainer = view.FindViewById<View>(Resource.Id.llToolBarContainer);
            rvMovimientos = view.FindViewById<MvxRecyclerView>(Resource.Id.rvTransferencias);
            chartIngresosGastosContainer = view.FindViewById<LinearLayout>(Resource.Id.chartIngresosGastosContainer);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            
          
            // Rebuilds the chart from a report already loaded, since changes made while paused
            // were not heard.
            if (ViewModel.InformeFinanzas != null)
            {
                ViewModel.RaisePropertyChanged(() => ViewModel.InformeFinanzas);
            }

            // Replaces the activity toolbar with the toolbar container in this layout; OnStop
            // reverses both settings.
            toolbar.Visibility = ViewStates.Gone;
            toolbarContainer.Visibility = ViewStates.Visible;
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        public override void OnStop()
        {
            // Guards allow for lookups that returned null.
            if(toolbarContainer != null)
                toolbarContainer.Visibility = ViewStates.Gone;
            if(toolbar != null)
                toolbar.Visibility = ViewStates.Visible;
            (Activity as MainView)?.ActivateOnbackNavigation(false);
            base.OnStop();
        }

        

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Transacciones))
            {
               // The recycler view takes a single flat list, so grouped movements are flattened
               // before binding.
               rvMovimientos.ItemsSource = GetFlattenedList(ViewModel.Transacciones.ToList());
            }

            // Informe
            if (e.PropertyName == nameof(ViewModel.InformeFinanzas) && ViewModel.InformeFinanzas != null)
            {
                CreateChartIngresosGastos(chartIngresosGastosContainer);
            }

            // Rebuilds the chart so it picks up the new OcultarInfoSensible value, which every
            // chart constructor below receives; this happens only while App.Usuario is set and a
            // report exists.
            if (e.PropertyName == nameof(ViewModel.OcultarInfoSensible) && App.Usuario != null && ViewModel.InformeFinanzas != null)
            {
                CreateChartIngresosGastos(chartIngresosGastosContainer);
            }
        }

        /// <summary>
        /// Turns groups into one list in which each group's key comes first, followed by its items.
        /// For example, groups A{m1,m2} and B{m3} give [A.Key, m1, m2, B.Key, m3]. An empty group
        /// contributes only its key, and a null input gives an empty list.
        /// </summary>
        public List<object> GetFlattenedList(IList<Core.Models.ItemGroup<MovimientoViewModel>> movimientosAgrupados)
        {
            var flattenedList = new List<object>();

            if (movimientosAgrupados == null)
                return flattenedList;

            foreach (var group in movimientosAgrupados)
            {
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group);
            }

            return flattenedList;
        }

        /// <summary>
        /// Clears the container so that repeated rebuilds replace the chart instead of stacking new
        /// ones.
        /// </summary>
        private void CreateChartIngresosGastos(LinearLayout container)
        {
            container.RemoveAllViews();

          
            var myChart = CreateChart(ViewModel.InformeFinanzas);

            // Añadimos al contenedor la vista del grafico con la animacion correspondiente
            AnimarPanel(container, myChart);
        }

        /// <summary>
        /// Chooses the chart by TipoSerie: Gastos and Excluidos have their own branches, and every
        /// other value is drawn as income. Exactly one of the two locals ends up non-null. Both
        /// kinds receive the same behaviours, so a change to one block usually has to be repeated
        /// in the other.
        /// </summary>
        private View CreateChart(InformeFinanzasViewModel informe)
        {
            CartesianBarChart myChart = null;
            CartesianBarChartMovimientosExcluidos myChartExcluir = null;
            if (ViewModel.TipoSerie == MisFinanzasTipoSerieEnum.Gastos)
            {
                myChart = new CartesianBarChart(
                    Context,
                    informe, false, true, false, ViewModel.OcultarInfoSensible);
            }
            else if (ViewModel.TipoSerie == MisFinanzasTipoSerieEnum.Excluidos)
            {
                myChartExcluir = new CartesianBarChartMovimientosExcluidos(
                   Context,
                   informe, ViewModel.OcultarInfoSensible);
            }
            else // Ingresos
            {
                myChart = new CartesianBarChart(
                    Context,
                    informe, true, false, false, ViewModel.OcultarInfoSensible);
            }

            // Cambiamos la paleta de color
            if (myChart != null)
            {
                // Añadimos el comportamiento de seleccion de Telerik
                var behSelection = new ChartSelectionBehavior();
                // Only single data points can be selected, and this fragment is the listener, so a
                // tap ends in OnSelectionChanged.
                behSelection.SeriesSelectionMode = ChartSelectionMode.None;
                behSelection.DataPointsSelectionMode = ChartSelectionMode.Single;
                behSelection.SetSelectionChangeListener(this);
                myChart.Behaviors.Add(behSelection);

                // Añadimos el comportamiento de arrastrar y hacer zoom de Telerik
                var behPanZoom = new ChartPanAndZoomBehavior();
                // Panning is horizontal and zoom is off, so the bars scroll sideways but keep
                // their scale.
                behPanZoom.PanMode = ChartPanZoomMode.Horizontal;
                behPanZoom.ZoomMode = ChartPanZoomMode.None;
                myChart.Behaviors.Add(behPanZoom);

                // Cambiamos la paleta de color
                var palette = myChart.Palette.ClonePalette();
                var entryIngresos = palette.GetEntry("Bar", 0);
                // Only the first bar entry is recoloured: blue (40,123,187) for income, teal
                // (79,196,207) for expenses.
                if (ViewModel.TipoSerie == MisFinanzasTipoSerieEnum.Ingresos)
                {
                    entryIngresos.Fill = Color.Rgb(40, 123, 187).ToArgb();
                    entryIngresos.Stroke = Color.Rgb(40, 123, 187).ToArgb();
                }
                else
                {
                    entryIngresos.Fill = Color.Rgb(79, 196, 207).ToArgb();
                    entryIngresos.Stroke = Color.Rgb(79, 196, 207).ToArgb();
                }

                myChart.Palette = palette;
            }

            if (myChartExcluir != null)
            {
                // Añadimos el comportamiento de seleccion de Telerik
                var behSelection = new ChartSelectionBehavior();
                behSelection.SeriesSelectionMode = ChartSelectionMode.None;
                behSelection.DataPointsSelectionMode = ChartSelectionMode.Single;
                behSelection.SetSelectionChangeListener(this);
                myChartExcluir.Behaviors.Add(behSelection);

                // Añadimos el comportamiento de arrastrar y hacer zoom de Telerik
                var behPanZoom = new ChartPanAndZoomBehavior();
                behPanZoom.PanMode = ChartPanZoomMode.Horizontal;
                behPanZoom.ZoomMode = ChartPanZoomMode.None;
                myChartExcluir.Behaviors.Add(behPanZoom);

                // Cambiamos la paleta de color
                var palette = myChartExcluir.Palette.ClonePalette();
                var entryIngresos = palette.GetEntry("Bar", 0);
                entryIngresos.Fill = Color.Rgb(79, 196, 207).ToArgb();
                entryIngresos.Stroke = Color.Rgb(79, 196, 207).ToArgb();
                // The excluded-movements chart always uses teal and is returned here, before the
                // final return of myChart, which is null on this path.
                myChartExcluir.Palette = palette;
                return myChartExcluir;
            }

            return myChart;
        }



        /// <summary>
        /// Wraps the chart in an animation panel that slides every series up from a Y offset of
        /// 160; a chart with two series gets two animations. Which loop runs depends on IsExcluido,
        /// and the chart's type must match that choice, so a chart whose type disagrees with
        /// IsExcluido is added without animations.
        /// </summary>
        public void AnimarPanel(LinearLayout container, View myChart, bool removeViews = false)
        {
            var offset = 160;

            ChartAnimationPanel animPanel = new ChartAnimationPanel(Context);

            //para cuando quiera agragar un CartesianBarChart en una sola vista
            if (removeViews)
            {
                // Android views may have only one parent, so when removeViews is set a chart
                // already placed elsewhere is detached first; a newly built chart has no parent.
                if (myChart.Parent != null)
                {
                    ((ViewGroup)myChart.Parent).RemoveView(myChart);
                }
            }

            animPanel.AddView(myChart);

            if (!ViewModel.IsExcluido)
            {
                if (myChart is CartesianBarChart chart)
                {
                    // The series are read through RadChartViewBase, and each one gets its own
                    // translate animation.
                    for (int i = 0; i < ((RadChartViewBase)chart).Series.Size(); i++)
                    {
                        var animation = new ChartTranslateAnimation(((RadChartViewBase)chart).Series.Get(i));
                        animation.SetStartY(offset);

                        animPanel.AddAnimation(animation);
                    }
                }
            }
            else if (ViewModel.IsExcluido)
            {
                if (myChart is CartesianBarChartMovimientosExcluidos chartExcluir)
                {
                    for (int i = 0; i < ((RadChartViewBase)chartExcluir).Series.Size(); i++)
                    {
                        var animation = new ChartTranslateAnimation(((RadChartViewBase)chartExcluir).Series.Get(i));
                        animation.SetStartY(offset);

                        animPanel.AddAnimation(animation);
                    }
                }
            }
            // The animation panel, not the bare chart, is the view placed in the container.
            container.AddView(animPanel);
        }

        public void OnSelectionChanged(ChartSelectionContext selectionData)
        {
            // A null data point (nothing selected) is ignored.
            var selection = selectionData.SelectedDataPoint();
            if (selection == null)
            {
                return;
            }

            // Informe de ingresos
            ChartDataPointPfm itemIngreso = null;
            // The bar's index is looked up in the income values first. ElementAtOrDefault gives
            // null when the index is out of range, and only then are the expense values tried. For
            // example, with 3 income values and index 4, the expense value at index 4 is used. If
            // neither list has that index, null is passed to the command.
            itemIngreso = ViewModel.InformeFinanzas.Ingresos.Valores.ElementAtOrDefault(selection.Index());
            // Informe de gastos
            ChartDataPointPfm itemGasto = null;
            if (itemIngreso == null)
            {
                itemGasto = ViewModel.InformeFinanzas.Gastos.Valores.ElementAtOrDefault(selection.Index());
            }

            ChartDataPointPfm item = itemIngreso == null ? itemGasto : itemIngreso;
            ViewModel.SeleccionarValorInformeIngresosGastosCommand.Execute(item);

            // Clears the highlight right away, so the tapped bar does not stay marked after the
            // command runs.
            selection.IsSelected = false;

        }

        /// <summary>
        /// ILocalizationHandler implementation that resolves text through the view model.
        /// </summary>
        public string GetLocalizedString(string resourceName)
        {
            return ViewModel.GetLocalizedText(resourceName);
        }
    }
}
