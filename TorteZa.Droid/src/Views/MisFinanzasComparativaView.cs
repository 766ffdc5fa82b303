/*
 * Fragment that compares income against expenses: an overall bar chart plus one row per category,
 * with two tappable rows that pick which side is selected. OnResume subscribes to the view model
 * and the two row clicks, and OnPause removes exactly those handlers, so the fragment reacts only
 * while it is resumed. Each report property change clears its container and rebuilds it, while
 * selection changes only restyle the two rows. Row taps and category taps are forwarded to view
 * model commands, and the resulting property changes come back through the same handler.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    
	/// <summary>
	/// MvvmCross presents this fragment inside frameLayoutMainView of the MainViewModel host and
	/// adds it to the back stack.
	/// </summary>
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasComparativaView")]
    public class MisFinanzasComparativaView : BaseFragment<MisFinanzasComparativaViewModel>, ILocalizationHandler
    {
        /// <summary>
        /// The two selector rows; their background, not their content, shows which of
        /// IngresosSelected and GastosSelected is true.
        /// </summary>
        private LinearLayout llFilaIngresos;
        private LinearLayout llFilaGastos;
        /// <summary>
        /// Chart containers are emptied and refilled on every rebuild, so they never hold more than
        /// the latest chart or row set.
        /// </summary>
        private LinearLayout chartIngresosGastosContainer;
        private LinearLayout chartComparativaSideBySideContainer;
        private View view;


        protected override int FragmentId => Resource.Layout.MisFinanzasComparativaView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            llFilaIngresos = view.FindViewById<LinearLayout>(Resource.Id.llFilaIngresos);
            llFilaGastos = view.FindViewById<LinearLayout>(Resource.Id.llFilaGastos);

            chartIngresosGastosContainer = view.FindViewById<LinearLayout>(Resource.Id.chartIngresosGastosContainer);
            chartComparativaSideBySideContainer = view.FindViewById<LinearLayout>(Resource.Id.chartComparativaSideBySideContainer);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribing before re-raising below is required, otherwise the re-raised
            // notifications would reach no handler.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            llFilaIngresos.Click += FilaIngresosClicked;
            llFilaGastos.Click += FilaGastosClicked;

            // Changes made while paused were missed because the handler was detached, so the
            // reports already loaded are re-announced to rebuild both charts into the current
            // containers.
            if (ViewModel.InformeComparativaIngresosGastos != null)
            {
                ViewModel.RaisePropertyChanged(() => ViewModel.InformeComparativaIngresosGastos);
            }

            if (ViewModel.InformeComparativaCategorias != null)
            {
                ViewModel.RaisePropertyChanged(() => ViewModel.InformeComparativaCategorias);
            }

            // The selection may also have changed while paused, so the rows are restyled directly
            // rather than waiting for a notification.
            SetFilasStyle();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Each OnResume adds one handler of each kind; without these removals a second resume
            // would make every row tap run the command twice.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            llFilaIngresos.Click -= FilaIngresosClicked;
            llFilaGastos.Click -= FilaGastosClicked;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A null report leaves whatever chart is already in the container untouched.
            if (e.PropertyName == nameof(ViewModel.InformeComparativaIngresosGastos) && ViewModel.InformeComparativaIngresosGastos != null)
            {
                CreateChartIngresosGastos(chartIngresosGastosContainer);
            }
            if (e.PropertyName == nameof(ViewModel.InformeComparativaCategorias) && ViewModel.InformeComparativaCategorias != null)
            {
                CreateChartComparativa(chartComparativaSideBySideContainer);
            }
            if (e.PropertyName == nameof(ViewModel.IngresosSelected) || e.PropertyName == nameof(ViewModel.GastosSelected))
            {
                SetFilasStyle();
            }
        }

        /// <summary>
        /// Builds the summary panel from InformeComparativaIngresosGastos and recolours its first
        /// two bar entries, blue (40,123,187) for income and teal (79,196,207) for expenses; the
        /// palette change applies only when the panel's MyChart is a CartesianBarChart.
        /// </summary>
        private void CreateChartIngresosGastos(LinearLayout container)
        {
            container.RemoveAllViews();

            var myChart = new InformeFinanzasPanel(
                Context,
                ViewModel.InformeComparativaIngresosGastos, false);

            // Cambiamos la paleta de color
            if (myChart.MyChart is CartesianBarChart chart)
            {
                var palette = chart.Palette.ClonePalette();
                var entryIngresos = palette.GetEntry("Bar", 0);
                var entryGastos = palette.GetEntry("Bar", 1);

                entryIngresos.Fill = Color.Rgb(40, 123, 187).ToArgb();
                entryIngresos.Stroke = Color.Rgb(40, 123, 187).ToArgb();
                entryGastos.Fill = Color.Rgb(79, 196, 207).ToArgb();
                entryGastos.Stroke = Color.Rgb(79, 196, 207).ToArgb();

                // The edited clone only takes effect once it is assigned back to the chart.
                chart.Palette = palette;
            }
            container.AddView(myChart);
        }

        /// <summary>
        /// Adds one row per value in the category series, in series order; an empty series leaves
        /// the container empty.
        /// </summary>
        private void CreateChartComparativa(LinearLayout container)
        {
            container.RemoveAllViews();

            // Ahora recorremos las categorias creando sus vistas correspondientes
            foreach (var itemCategoria in ViewModel.InformeComparativaCategorias.Serie.Valores)
            {
                container.AddView(
                    CreateComparativaCategoriaChartRow(itemCategoria));
            }
        }

        private View CreateComparativaCategoriaChartRow(ChartCategoriaComparativaPfm item)
        {
            // The row receives IngresosSelected as it is at build time, so a later selection
            // change alone does not rebuild the rows; only a new InformeComparativaCategorias
            // does.
            var view = new MisFinanzasComparativaCategoriaRowCardView(Context, this, item, ViewModel.IngresosSelected);

            // The lambda captures this row's item, so each row sends its own category to the
            // command.
            view.Click += (sender, e) =>
            {
                ViewModel.SeleccionarCategoriaCommand.Execute(item);
            };

            return view;
        }

        private void FilaIngresosClicked(object sender, EventArgs e)
        {
            ViewModel.SeleccionarIngresosGastosCommand.Execute(MisFinanzasTipoSerieEnum.Ingresos);
        }

        private void FilaGastosClicked(object sender, EventArgs e)
        {
            ViewModel.SeleccionarIngresosGastosCommand.Execute(MisFinanzasTipoSerieEnum.Gastos);
        }

        private void SetFilasStyle()
        {
            // The two flags are checked independently, so both rows, one or neither can be
            // highlighted.
            if (ViewModel.IngresosSelected)
            {
                llFilaIngresos.SetBackgroundResource(Resource.Drawable.bg_rellenoradius8opacidad10percent_recuadro_azul);
            }
            else
            {
                // Resource id 0 removes the background entirely.
                llFilaIngresos.SetBackgroundResource(0);
            }

            if (ViewModel.GastosSelected)
            {
                llFilaGastos.SetBackgroundResource(Resource.Drawable.bg_rellenoradius8opacidad10percent_recuadro_azulmoradosolidop8dashed);
            }
            else
            {
                llFilaGastos.SetBackgroundResource(0);
            }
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
