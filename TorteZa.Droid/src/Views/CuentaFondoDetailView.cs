/*
 * Shows the detail of a fund account: a two-column grid of main sectors, a donut chart of the fund
 * composition with its legend, and four info icons that open HTML tooltips. OnCreateView finds the
 * views, builds the tooltip balloons from localized texts and binds PrincipalesSectores. Click and
 * PropertyChanged handlers are attached only between OnResume and OnPause. The chart and legend
 * are rebuilt on resume when composition and sectors both have items, and again whenever
 * Composicion changes to a non-null value. The chart must be built before the legend, because the
 * legend view is taken from the chart instance.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Skydoves.Balloon;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TorteZa.Droid.Views
{

    /// <summary>
    /// CuentaFondoDetailView
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.CuentaFondoDetailView")]
    public class CuentaFondoDetailView : BaseFragment<CuentaFondoDetailViewModel>
    {
        protected override int FragmentId => Resource.Layout.CuentaFondoDetailView;

        private ScrollView scrollview;
        private MvxRecyclerView rv;
        private LinearLayout chartTiposFondoContainer;
        private LinearLayout legendTiposFondoContainer;
        /// <summary>
        /// Set by CreateChart. CreateLegendTiposFondo reads its legend view, so this field stays
        /// null until a chart has been created.
        /// </summary>
        private FondosDonutPieChart fondosDonutPieChart;
        private ImageView saldoTotalInfo;
        /// <summary>
        /// Each info icon is paired with a balloon that is built in OnCreateView and shown below
        /// the icon on click.
        /// </summary>
        private Balloon hintSaldoTotal;
        private ImageView saldoPatrimonialInfo;
        private Balloon hintSaldoPatrimonial;
        private ImageView movimientosPendientesInfo;
        private Balloon hintMovimientosPendientes;
        private ImageView rentabilidadInfo;
        private Balloon hintRentabilidad;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            rv = view.FindViewById<MvxRecyclerView>(Resource.Id.rvPrincipalesSectores);
            chartTiposFondoContainer = view.FindViewById<LinearLayout>(Resource.Id.chartTiposFondoContainer);
            legendTiposFondoContainer = view.FindViewById<LinearLayout>(Resource.Id.legendTiposFondoContainer);

            // Two-column grid. The decoration below uses the same span count of 2.
            rv.SetLayoutManager(new GridLayoutManager(this.Context, 2));
            // The -4 dp spacing is converted to pixels for the current screen density before it is
            // used.
            rv.AddItemDecoration(new GridSpacingItemDecoration(2, DimensionHelper.DipToPx(this.Context, -4), false));


            // One builder is reused for all four balloons. Each SetText replaces only the text
            // before Build, so HTML text handling and the builder's other settings are shared by
            // all four.
            Balloon.Builder balloonBuilder = IberBalloonBuilder.Create(Activity, this);
            balloonBuilder.SetTextIsHtml(true);

            this.saldoTotalInfo = view.FindViewById<ImageView>(Resource.Id.ivSaldoTotalInfo);
            // Tooltip texts are looked up by key through the view model's localization when the
            // view is created.
            hintSaldoTotal = balloonBuilder.SetText(ViewModel.GetLocalizedText("SaldoTotalTooltip")).Build();


            this.saldoPatrimonialInfo = view.FindViewById<ImageView>(Resource.Id.ivSaldoPatrimonialInfo);
            hintSaldoPatrimonial = balloonBuilder.SetText(ViewModel.GetLocalizedText("SaldoPatrimonialTooltip")).Build();

            this.movimientosPendientesInfo = view.FindViewById<ImageView>(Resource.Id.ivMovimientosPendientesInfo);
            hintMovimientosPendientes = balloonBuilder.SetText(ViewModel.GetLocalizedText("MovimientosPendientesTooltip")).Build();

            this.rentabilidadInfo = view.FindViewById<ImageView>(Resource.Id.ivRentabilidadInfo);
            hintRentabilidad = balloonBuilder.SetText(ViewModel.GetLocalizedText("RentabilidadTaeTooltip")).Build();

            var set = this.CreateBindingSet<CuentaFondoDetailView, CuentaFondoDetailViewModel>();
            // Binds the view model's sector list into PrincipalesSectores, which runs that
            // property's setter.
            set.Bind(this).For(v => v.PrincipalesSectores).To(vm => vm.PrincipalesSectores);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Handlers are attached on resume and detached in OnPause, so they are active only
            // while the fragment is shown and are not duplicated after repeated resumes.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            this.saldoTotalInfo.Click += SaldoTotalInfo_Click;
            this.saldoPatrimonialInfo.Click += SaldoPatrimonial_Click;
            this.movimientosPendientesInfo.Click += MovimientosPendientesInfo_Click;
            this.rentabilidadInfo.Click += RentabilidadInfo_Click;

            // Draws the chart on resume only if both Composicion and PrincipalesSectores contain
            // items. If either is null or empty, the containers keep whatever they already hold.
            if (ViewModel != null && ViewModel.Composicion != null && 
                ViewModel.Composicion.Any() &&
                ViewModel.PrincipalesSectores != null && ViewModel.PrincipalesSectores.Any())
            {
                CreateChartTiposFondo(chartTiposFondoContainer);
                CreateLegendTiposFondo(legendTiposFondoContainer);
            }
        }

        public override void OnPause()
        {
            // Detaches every subscription made in OnResume before calling the base class.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            this.saldoTotalInfo.Click -= SaldoTotalInfo_Click;
            this.saldoPatrimonialInfo.Click -= SaldoPatrimonial_Click;
            this.movimientosPendientesInfo.Click -= MovimientosPendientesInfo_Click;
            this.rentabilidadInfo.Click -= RentabilidadInfo_Click;
            
            base.OnPause();
        }
        private void SaldoTotalInfo_Click(object sender, EventArgs e)
        {
            // The ?. leaves the click with no effect if the balloon was not built. Otherwise the
            // balloon is shown aligned below its icon.
            hintSaldoTotal?.ShowAlignBottom(this.saldoTotalInfo);
        }
        private void SaldoPatrimonial_Click(object sender, EventArgs e)
        {
            hintSaldoPatrimonial?.ShowAlignBottom(this.saldoPatrimonialInfo);
        }
        private void MovimientosPendientesInfo_Click(object sender, EventArgs e)
        {
            hintMovimientosPendientes?.ShowAlignBottom(this.movimientosPendientesInfo);
        }
        private void RentabilidadInfo_Click(object sender, EventArgs e)
        {
            hintRentabilidad?.ShowAlignBottom(this.rentabilidadInfo);
        }

        /// <summary>
        /// Backing field for the bound sector list.
        /// </summary>
        private List<SectorFondoViewModel> principalesSectores;
        public List<SectorFondoViewModel> PrincipalesSectores
        {
            get => principalesSectores;
            // Stores the bound list. When it has items, also builds a flattened list from the view
            // model's PrincipalesSectores. A null or empty value is only stored.
            set
            {
                principalesSectores = value;
                if (value != null && value.Any())
                    GetFlattenedList(ViewModel.PrincipalesSectores);
            }
        }

        /// <summary>
        /// Copies the sectors in order into a List&lt;object&gt;. A null input gives an empty list.
        /// For example, three sectors give a list holding the same three objects.
        /// </summary>
        public List<object> GetFlattenedList(IEnumerable<SectorFondoViewModel> sectores)
        {
            
            var resultList = new List<object>();
            if (sectores == null)
                return resultList;
            foreach (var item in sectores)
            {
                resultList.Add(item);
            }
            return resultList;
        }

        /// <summary>
        /// Rebuilds the chart and legend when Composicion changes to a non-null value. Unlike
        /// OnResume, this path does not check PrincipalesSectores or whether Composicion is empty.
        /// All other property changes are ignored.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            if (e.PropertyName == nameof(ViewModel.Composicion) && ViewModel.Composicion != null)
            {
                CreateChartTiposFondo(chartTiposFondoContainer);
                CreateLegendTiposFondo(legendTiposFondoContainer);
            }
        }

        /// <summary>
        /// Relies on the fondosDonutPieChart instance created by CreateChart, so this must run
        /// after CreateChartTiposFondo.
        /// </summary>
        private void CreateLegendTiposFondo(LinearLayout legendTiposFondoContainer)
        {

            // Eliminamos todos las vistas que pueda tener el contedor del chart
            legendTiposFondoContainer.RemoveAllViews();
            // Instanciamos la vista de la leyenda del Chart y se la añadimos al contenedor del chart
            View fondosLegendView = this.fondosDonutPieChart.GetLegendView();
            legendTiposFondoContainer.AddView(fondosLegendView);
        }

        /// <summary>
        /// Clears chartTiposFondoContainer and adds a newly built chart, so any previous chart is
        /// replaced instead of stacked.
        /// </summary>
        private void CreateChartTiposFondo(LinearLayout container)
        {
            // Eliminamos todos las vistas que pueda tener el contedor del chart
            this.chartTiposFondoContainer.RemoveAllViews();

            // Instanciamos un objeto de la clase Chart y se la añadimos al contenedor del chart
            View chart = CreateChart(ViewModel);
            this.chartTiposFondoContainer.AddView(chart);
        }

        /// <summary>
        /// Builds a new chart for the view model and stores it in fondosDonutPieChart, replacing
        /// the instance that the legend reads from.
        /// </summary>
        private View CreateChart(CuentaFondoDetailViewModel viewModel)
        {
            this.fondosDonutPieChart = new FondosDonutPieChart(this.Context, viewModel);

            // The palette is cloned, edited and then assigned back, so the chart's existing
            // palette object is not changed in place. The base Pie entry and entries 1 and 2 get
            // matching fill and stroke colours, and any further slices keep the cloned palette's
            // colours.
            var newPalette = this.fondosDonutPieChart.Palette.ClonePalette();
            var pieEntry = newPalette.GetEntry("Pie");
            pieEntry.Fill = Android.Graphics.Color.Rgb(44, 199, 137);
            pieEntry.Stroke = Android.Graphics.Color.Rgb(44, 199, 137);

            var pieEntry1 = newPalette.GetEntry("Pie", 1);
            pieEntry1.Fill = Android.Graphics.Color.Rgb(0, 184, 217);
            pieEntry1.Stroke = Android.Graphics.Color.Rgb(0, 184, 217);

            var pieEntry2 = newPalette.GetEntry("Pie", 2);
            pieEntry2.Fill = Android.Graphics.Color.Rgb(0, 136, 242);
            pieEntry2.Stroke = Android.Graphics.Color.Rgb(0, 136, 242);
            this.fondosDonutPieChart.Palette = newPalette;

            return this.fondosDonutPieChart;
        }
    }

}
