/*
 * Shows one category's finance detail: a bar chart of income or expenses and a column of
 * per-category cards, both rebuilt when the view model raises property changes. The handler is
 * attached in OnResume and detached in OnPause. OnResume also re-raises the two report properties,
 * so data loaded earlier still gets drawn. Bar taps reach OnSelectionChanged and card clicks run a
 * command. While the screen is shown, the activity toolbar is swapped for the fragment's own
 * toolbar container.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Com.Telerik.Widget.Chart.Visualization.Behaviors;
using Com.Telerik.Widget.Chart.Visualization.Behaviors.Animations;
using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Engine.ElementTree;
using Com.Telerik.Widget.Chart.Visualization.Common;
using Com.Telerik.Widget.Palettes;
using AndroidX.AppCompat.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Models;
using System.Linq;
using Android.Content;
using static Java.Util.Concurrent.Flow;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisFinanzasDetalleCategoriaView")]
    public class MisFinanzasDetalleCategoriaView : BaseFragment<MisFinanzasDetalleCategoriaViewModel>, ILocalizationHandler, IChartSelectionChangeListener
    {
        protected override int FragmentId => Resource.Layout.fragment_pfm_detalle_categoria;

        private View _view;
        private LinearLayout _chartIngresosGastosContainer;
        private LinearLayout _chartIngresosGastosPorCategoriaContainer;
        private LinearLayout  _lltipoGasto;
        private CustomTextView _tvTipoSerie;
        private CustomTextView _ingresosGatosTitle;
        private AndroidX.AppCompat.Widget.Toolbar _toolbar;
        private View _toolbarContainer;
        /// <summary>
        /// Cards from the latest CreateChartPorCategoria call; null until then, which the IsBusy
        /// branch checks before animating.
        /// </summary>
        private List<MisFinanzasChartPorCategoriaCardView> _chartsCategorias;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity rather than this fragment's layout; OnResume hides it and
            // OnStop shows it again, the reverse of _toolbarContainer.
            _toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.moduleToolbar);
            _toolbarContainer = _view.FindViewById<View>(Resource.Id.toolbarContainer);
            _chartIngresosGastosContainer = _view.FindViewById<LinearLayout>(Resource.Id.chartIngresosGastos);
            _lltipoGasto = _view.FindViewById<LinearLayout>(Resource.Id.llComportamientoGasto);
            _chartIngresosGastosPorCategoriaContainer = _view.FindViewById<LinearLayout>(Resource.Id.chartIngresosGastosPorCategoria);
            _tvTipoSerie = _view.FindViewById<CustomTextView>(Resource.Id.tv_tipo_serie);
            _ingresosGatosTitle = _view.FindViewById<CustomTextView>(Resource.Id.ingresos_gastos_title);

            SetFormattedTitle();

            return _view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // Re-raising reports that already exist makes the newly attached handler draw them;
            // without this, data set before subscription would leave the containers empty until it
            // changed again.
            if (ViewModel.InformeFinanzas != null)
            {
                ViewModel.RaisePropertyChanged(() => ViewModel.InformeFinanzas);
            }
            if (ViewModel.InformePorCategorias != null)
            {
                ViewModel.RaisePropertyChanged(() => ViewModel.InformePorCategorias);
            }
            _toolbar.Visibility = ViewStates.Gone;
            _toolbarContainer.Visibility = ViewStates.Visible;
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        public override void OnStop()
        {
            if (_toolbarContainer != null)
            {
                _toolbarContainer.Visibility = ViewStates.Gone;
            }
            if (_toolbar != null)
            {
                _toolbar.Visibility = ViewStates.Visible;
            }
            (Activity as MainView)?.ActivateOnbackNavigation(false);
            base.OnStop();
        }

        /// <summary>
        /// Dispatches on property-name strings, so a renamed view-model property silently stops its
        /// branch.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "InformeFinanzas" && ViewModel.InformeFinanzas != null)
            {
                CreateChartIngresosGastos(_chartIngresosGastosContainer);
            }
            if (e.PropertyName == "InformePorCategorias" && ViewModel.InformePorCategorias != null)
            {
                CreateChartPorCategoria(_chartIngresosGastosPorCategoriaContainer);
                SetFormattedTitle();
            }
            // Progress animations start only when loading ends; cards built after IsBusy has
            // already turned false wait for its next change.
            if (e.PropertyName == "IsBusy" && !ViewModel.IsBusy && _chartsCategorias != null)
            {
                foreach (var item in _chartsCategorias)
                {
                    item.StartProgressAnimation();
                }
            }
            // A hide-values toggle reaches the chart only by rebuilding it, since CreateChart
            // reads OcultarInfoSensible on each build; category cards are not rebuilt here.
            if (e.PropertyName == "OcultarInfoSensible" && App.Usuario != null && ViewModel.InformeFinanzas != null)
            {
                CreateChartIngresosGastos(_chartIngresosGastosContainer);
            }
        }

        private void CreateChartIngresosGastos(LinearLayout container)
        {
            // Cleared first so repeated events replace the chart instead of stacking another below
            // it.
            container.RemoveAllViews();

            // Only Ingresos and Gastos set a tag background; any other series type keeps the
            // previous one.
            if (ViewModel.TipoSerie == MisFinanzasTipoSerieEnum.Ingresos)
                _lltipoGasto.SetBackgroundResource(Resource.Drawable.tag_rounded_primary_light);
            else if (ViewModel.TipoSerie == MisFinanzasTipoSerieEnum.Gastos)
                _lltipoGasto.SetBackgroundResource(Resource.Drawable.tag_rounded_secondary_light);

            var view = CreateChart(ViewModel.InformeFinanzas);

            AnimarPanel(container, view);
        }

        private View CreateChart(InformeFinanzasViewModel informe)
        {
            CartesianBarChart chart = null;

            var isGastos = ViewModel.TipoSerie == MisFinanzasTipoSerieEnum.Gastos;
            var hideSensitiveInfo = ViewModel.OcultarInfoSensible;

            // Flags follow the series type: Gastos gives (false, true), any other type gives
            // (true, false); the last argument carries the hide-values setting.
            chart = new CartesianBarChart(
                this.Context,
                informe,
                !isGastos,
                isGastos,
                false,
                hideSensitiveInfo
            );

            if (chart != null)
            {
                // Single data-point selection with this fragment as listener routes each bar tap
                // to OnSelectionChanged.
                ChartSelectionBehavior selection = new ChartSelectionBehavior();
                selection.SeriesSelectionMode = ChartSelectionMode.None;
                selection.DataPointsSelectionMode = ChartSelectionMode.Single;
                selection.SetSelectionChangeListener(this);
                chart.Behaviors.Add(selection);

                // Horizontal panning with zoom off lets the user scroll through bars at a fixed
                // scale.
                ChartPanAndZoomBehavior panBehavior = new ChartPanAndZoomBehavior();
                panBehavior.PanMode = (int)ChartPanAndZoomMode.Horizontal;
                panBehavior.ZoomMode = (int)ChartPanAndZoomMode.None;
                chart.Behaviors.Add(panBehavior);

                // The colour goes on a cloned palette that is assigned back: entry 0 of the Bar
                // family gets matching fill and stroke, the first colour for Ingresos, the second
                // for every other type.
                var palette = chart.Palette.ClonePalette();
                var barPalette = palette.GetEntry("Bar", 0);
                if (ViewModel.TipoSerie == MisFinanzasTipoSerieEnum.Ingresos)
                {
                    barPalette.Fill = Color.Rgb(40, 123, 187);
                    barPalette.Stroke = Color.Rgb(40, 123, 187);
                }
                else
                {
                    barPalette.Fill = Color.Rgb(79, 196, 207);
                    barPalette.Stroke = Color.Rgb(79, 196, 207);
                }
                chart.Palette = palette;
            }
            return chart;
        }

        /// <summary>
        /// myChart must be a CartesianBarChart, since it is cast and its Series read. With
        /// removeViews true it is first detached from its parent, because Android refuses to add a
        /// view that already has one. CreateChartIngresosGastos passes a fresh chart and keeps the
        /// default.
        /// </summary>
        public void AnimarPanel(LinearLayout container, View myChart, bool removeViews = false)
        {
            int animationDuration = 160;
            ChartAnimationPanel animationPanel = new ChartAnimationPanel(this.Context);
            if (removeViews && myChart.Parent != null)
            {
                ((ViewGroup)myChart.Parent).RemoveView(myChart);
            }
            var cartesian = myChart as CartesianBarChart;
            animationPanel.AddView(cartesian);
            ChartTranslateAnimation animation;
            for (var i = 0; i < cartesian.Series.Size(); i++)
            {
                animation = new ChartTranslateAnimation(cartesian.Series.Get(i));
                // animationDuration is used as each series' starting Y offset.
                animation.SetStartY(animationDuration);
                animationPanel.AddAnimation(animation);
            }

            container.AddView(animationPanel);
        }

        private void CreateChartPorCategoria(LinearLayout container)
        {
            container.RemoveAllViews();
            // A new list replaces the old cards so only cards now on screen get animated; one card
            // per Serie.Valores entry, in order.
            _chartsCategorias = new List<MisFinanzasChartPorCategoriaCardView>();
            foreach (var item in ViewModel.InformePorCategorias.Serie.Valores)
            {
                var view = CreatePorCategoriaChart(item);
                _chartsCategorias.Add(view);
                container.AddView(view);
            }
        }

        private MisFinanzasChartPorCategoriaCardView CreatePorCategoriaChart(ChartCategoriaPfm item)
        {
            var chart = new MisFinanzasChartPorCategoriaCardView(this.Context, this, item, ViewModel.TipoSerie == MisFinanzasTipoSerieEnum.Ingresos);
            // The lambda captures this card's item, so each card sends its own category.
            chart.Click += (sender, e) =>
            {
                ViewModel.SeleccionarCategoriaCommand.Execute(item);
            };
            return chart;
        }

        public void OnSelectionChanged(ChartSelectionContext selectionData)
        {
            var selectedDataPoint = selectionData.SelectedDataPoint();
            if (selectedDataPoint == null)
                return;
            ChartDataPointPfm estaPaga = null;
            // Index lookup tries Ingresos first, Gastos only on null: index 3 with two income and
            // five expense values gives Gastos[3]; if neither reaches it, null goes to the
            // command.
            estaPaga = ViewModel.InformeFinanzas.Ingresos.Valores.ElementAtOrDefault(selectedDataPoint.Index());
            if (estaPaga == null)
            {
                estaPaga = ViewModel.InformeFinanzas.Gastos.Valores.ElementAtOrDefault(selectedDataPoint.Index());
            }
            ViewModel.SeleccionarValorInformeIngresosGastosCommand.Execute(estaPaga);
            // Clears the selection once handled, so no bar stays marked selected.
            selectedDataPoint.IsSelected = false;
        }

        /// <summary>
        /// Resolves text through the view model; this fragment is passed to each category card.
        /// </summary>
        public string GetLocalizedString(string resourceName)
        {
            return ViewModel.GetLocalizedText(resourceName);
        }

        /// <summary>
        /// Builds Categoria with a bold span up to the first '/', or over all of it when there is
        /// none: for "Casa/Luz" only "Casa" is bold. Does nothing when Categoria is null.
        /// </summary>
        private void SetFormattedTitle()
        {
            if (ViewModel.Categoria != null)
            {
                SpannableStringBuilder fData = new SpannableStringBuilder(ViewModel.Categoria);
                var barIndex = ViewModel.Categoria.IndexOf('/');

                fData.SetSpan(new StyleSpan(TypefaceStyle.Bold), 0, barIndex >=0 ? barIndex : fData.Length(), SpanTypes.ExclusiveInclusive);
            }
        }
    }
}
