/*
 * Shows the detail screen for one item of the view model: a two-column grid of sector entries, two
 * rows of repeated icons whose counts come from two integer values, and four help icons that each
 * open a balloon tooltip. OnCreateView looks up the widgets, builds the tooltips from localized
 * text, sets up the grid and binds three of the fragment's own properties to the view model. Those
 * property setters then push incoming values into the widgets. Click handlers are attached in
 * OnResume and removed in OnPause, so they only respond while the fragment is active.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using Com.Skydoves.Balloon;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using static Android.Views.View;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.FondoInversionDetailView")]
    public class FondoInversionDetailView : BaseFragment<FondoInversionDetailViewModel>, IOnLayoutChangeListener
    {
        private ScrollView scrollview;
        private MvxRecyclerView rv;

        private LinearLayout llrating;
        private LinearLayout llSostenibilidad;

        /// <summary>
        /// Each balloon is built once in OnCreateView and later shown below its matching help icon.
        /// </summary>
        Balloon? hintTotalFondo;
        Balloon? hintRentabilidad;
        Balloon? hintSaldoPatrimonial;
        Balloon? hintMovimientosPendientes;

        private ImageView helpTotalFondo;
        private ImageView helpRentabilidad;
        private ImageView helpSaldoPatrimonial;
        private ImageView helpMovimientosPendientes;

        /// <summary>
        /// Backing fields for the bound properties; the setters also push each value into the
        /// widgets.
        /// </summary>
        private List<SectorFondoViewModel>? principalesSectores;
        private int? ratingMorningstar;
        private int? sostenibilidadMorningstar;

        protected override int FragmentId => Resource.Layout.fragment_fondoinversion_detail;

        /// <summary>
        /// Widgets must be looked up before the binding set is applied, because applying bindings
        /// can call the setters at once, and those setters use rv, llrating and llSostenibilidad.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            rv = view.FindViewById<MvxRecyclerView>(Resource.Id.rv);

            llrating = view.FindViewById<LinearLayout>(Resource.Id.llrating);
            llSostenibilidad = view.FindViewById<LinearLayout>(Resource.Id.llSostenibilidad);
            helpTotalFondo = view.FindViewById<ImageView>(Resource.Id.helpTotalFondo);
            helpRentabilidad = view.FindViewById<ImageView>(Resource.Id.helpRentabilidad);
            helpSaldoPatrimonial = view.FindViewById<ImageView>(Resource.Id.helpSaldoPatrimonial);
            helpMovimientosPendientes = view.FindViewById<ImageView>(Resource.Id.helpMovimientosPendientes);


            // One builder produces all four balloons: SetTextIsHtml is set once and applies to
            // each of them, and each SetText replaces the text before the next Build.
            var builderTooltip = IberBalloonBuilder.Create(Activity, this);
            builderTooltip.SetTextIsHtml(true);

            hintTotalFondo = builderTooltip.SetText(ViewModel.GetLocalizedText("SaldoTotalTooltip")).Build();
            hintRentabilidad = builderTooltip.SetText(ViewModel.GetLocalizedText("RentabilidadTaeTooltip")).Build();
            hintSaldoPatrimonial = builderTooltip.SetText(ViewModel.GetLocalizedText("SaldoPatrimonialTooltip")).Build();
            hintMovimientosPendientes = builderTooltip.SetText(ViewModel.GetLocalizedText("MovimientosPendientesTooltip")).Build();

            // Two columns; the spacing decoration gets -4 dp converted to pixels and false as its
            // third argument.
            rv.SetLayoutManager(new AndroidX.RecyclerView.Widget.GridLayoutManager(Context, 2));
            rv.AddItemDecoration(new GridSpacingItemDecoration(2, DimensionHelper.DipToPx(Context, -4), false));

            // Bindings target this fragment's properties instead of widgets so the setters can
            // turn each value into views.
            var set = this.CreateBindingSet<FondoInversionDetailView, FondoInversionDetailViewModel>();

            set.Bind(this).For(v => v.PrincipalesSectores).To(vm => vm.PrincipalesSectores);
            set.Bind(this).For(v => v.RatingMorningstar).To(vm => vm.RatingMorningstar);
            set.Bind(this).For(v => v.SostenibilidadMorningstar).To(vm => vm.SostenibilidadMorningstar);

            set.Apply();

            return view;
        }

        /// <summary>
        /// Handlers are added here and removed in OnPause, so each resume adds exactly one
        /// subscription per icon.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            helpTotalFondo.Click += HelpTotalFondo_Click;
            helpMovimientosPendientes.Click += HelpMovimientosPendientes_Click;
            helpSaldoPatrimonial.Click += HelpSaldoPatrimonial_Click;
            helpRentabilidad.Click += HelpRentabilidadTae_Click;
        }

        public override void OnPause()
        {
            helpTotalFondo.Click -= HelpTotalFondo_Click;
            helpMovimientosPendientes.Click -= HelpMovimientosPendientes_Click;
            helpSaldoPatrimonial.Click -= HelpSaldoPatrimonial_Click;
            helpRentabilidad.Click -= HelpRentabilidadTae_Click;

            base.OnPause();
        }

        /// <summary>
        /// On any layout change, scrolls back to the top, but only when the view model has at least
        /// one document.
        /// </summary>
        public void OnLayoutChange(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
        {
            if (ViewModel != null && ViewModel.Documentos != null && ViewModel.Documentos.Count > 0)
            {
                scrollview.FullScroll(FocusSearchDirection.Up);
            }
        }

        public List<SectorFondoViewModel>? PrincipalesSectores
        {
            get { return principalesSectores; }
            // The value is always stored; only a non-empty list replaces the grid's ItemsSource. A
            // null or empty value leaves whatever the grid already shows.
            set
            {
                principalesSectores = value;
                if (value != null && value.Any())
                {
                    var itemsSource = GetFlattenedList(ViewModel.PrincipalesSectores);
                    rv.ItemsSource = itemsSource;

                }
            }
        }

        public int? RatingMorningstar
        {
            get { return ratingMorningstar; }
            // A null value is stored without touching llrating; a number appends that many icons
            // through cargarImagenes.
            set
            {
                ratingMorningstar = value;
                if (value != null)
                {
                    cargarImagenes(value, llrating);
                }
            }
        }

        public int? SostenibilidadMorningstar
        {
            get { return sostenibilidadMorningstar; }
            set
            {
                sostenibilidadMorningstar = value;
                if (value != null)
                {
                    cargarImagenes(value, llSostenibilidad);
                }
            }
        }

        /// <summary>
        /// Copies the sectors one-to-one into a List&lt;object&gt;, keeping their order; a null
        /// argument gives an empty list.
        /// </summary>
        public List<object> GetFlattenedList(IEnumerable<SectorFondoViewModel> sectores)
        {
            var flattenedList = new List<object>();

            if (sectores == null)
                return flattenedList;

            foreach (var item in sectores)
            {
                flattenedList.Add(item);
            }
            return flattenedList;
        }


        /// <summary>
        /// Appends value icons after any children the container already has, picking the image by
        /// the container's id: llrating gets one image, any other container gets the other. The
        /// lifted comparison i &lt; value is false when value is null, so null adds nothing, as do
        /// 0 and negative values; for example, 3 adds three ImageViews.
        /// </summary>
        void cargarImagenes(int? value, LinearLayout container)
        {

            for (int i = 0; i < value; i++)
            {
                ImageView imageView = new ImageView(Context);
                if (container.Id == Resource.Id.llrating)
                {
                    imageView.SetImageResource(Resource.Mipmap.img_gestioninversionmoring);

                }
                else
                {
                    imageView.SetImageResource(Resource.Mipmap.img_gestioninversionsosten);
                }
                container.AddView(imageView);
            }
        }

        /// <summary>
        /// The null-conditional call means nothing happens if the balloon was never built.
        /// </summary>
        private void HelpTotalFondo_Click(object sender, EventArgs e)
        {
            hintTotalFondo?.ShowAlignBottom(helpTotalFondo);
        }

        private void HelpMovimientosPendientes_Click(object sender, EventArgs e)
        {
            hintMovimientosPendientes?.ShowAlignBottom(helpMovimientosPendientes);
        }

        private void HelpSaldoPatrimonial_Click(object sender, EventArgs e)
        {
            hintSaldoPatrimonial?.ShowAlignBottom(helpSaldoPatrimonial);
        }

        private void HelpRentabilidadTae_Click(object sender, EventArgs e)
        {
            hintRentabilidad?.ShowAlignBottom(helpRentabilidad);
        }
    }
}
