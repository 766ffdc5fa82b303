/*
 * Shows leasing and renting items as a paging carousel and keeps the selected page in step with
 * the view model in both directions. A binding pushes LeasingRentingCarrusel into LeasingRentings,
 * whose setter builds the ViewPager2, adapter, page transformer and dot indicator. A swipe fires
 * the nested page callback, which runs the view model's selection command. When
 * LeasingRentingCarruselSeleccionado changes, or on resume, the pager jumps to that item's index
 * without animation. The property listener is attached only between OnResume and OnPause.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.LeasingRenting.Parcial;
using TorteZa.Droid.Views.Main.HomeResume.Adapters;
using TorteZa.Droid.Views.Main.Productos.LeasingRenting.Adapters;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class LeasingRentingView : BaseMenuOperarFragment<LeasingRentingViewModel>
    {
        protected override int FragmentId => Resource.Layout.leasing_renting_view;

        ViewPager2 vpLeasingRentings;
        CirclePager2Indicator indicatorLeasingRenting;
        protected LeasingRentingPagerRecyclerAdapter adapterLeasingRenting;
        ViewPager2LeasingRentingsOnPageChangeCallback leasingRentingPageChangeCallback;

        private IList<LeasingRentingItemViewModel> _LeasingRentings { get; set; }
        public IList<LeasingRentingItemViewModel> LeasingRentings
        {
            get { return _LeasingRentings; }
            // Null or empty lists are ignored, so the previous carousel stays on screen. Every
            // non-empty assignment rebuilds the adapter and the page callback.
            set
            {
                _LeasingRentings = value;
                if (value != null && value.Any())
                    SetUpBindableViewPagerLeasingRentings(value);

            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            vpLeasingRentings = view.FindViewById<ViewPager2>(Resource.Id.vpLeasingRenting);
            indicatorLeasingRenting = view.FindViewById<CirclePager2Indicator>(Resource.Id.indicatorLeasingRenting);
            /* se define el bindings*/
            var set = this.CreateBindingSet<LeasingRentingView, LeasingRentingViewModel>();
            // Apply can call the LeasingRentings setter at once, and that setter uses the pager
            // and indicator. So the binding is applied only after both views have been found.
            set.Bind(this).For(v => v.LeasingRentings).To(vm => vm.LeasingRentingCarrusel);
            set.Apply();
            return view;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(this.ViewModel.LeasingRentingCarruselSeleccionado))
            {
                RefrescarItemSelectedCarrusel();
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // The resync on resume picks up any selection change made while the property listener
            // was detached.
            RefrescarItemSelectedCarrusel();
        }

        public override void OnPause()
        {
            base.OnPause();
            this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void SetUpBindableViewPagerLeasingRentings(IList<LeasingRentingItemViewModel> leasingRentings)
        {
            // clip to padding and clip children false, to obtain a imagecarousel effect
            this.vpLeasingRentings.SetClipToPadding(false);
            this.vpLeasingRentings.SetClipChildren(false);

            // ViewPager2 keeps three pages alive on each side of the current one, so the
            // neighbouring cards shown through the padding are already laid out.
            this.vpLeasingRentings.OffscreenPageLimit = 3;

            // Without this, setting the list again would leave the old callback registered, still
            // indexing the old list and firing the command twice.
            if (this.leasingRentingPageChangeCallback != null)
                this.vpLeasingRentings.UnregisterOnPageChangeCallback(leasingRentingPageChangeCallback);

            // The callback captures this exact list, so the positions the pager reports map onto
            // the same items the adapter shows.
            this.leasingRentingPageChangeCallback = new ViewPager2LeasingRentingsOnPageChangeCallback(leasingRentings, this.ViewModel);
            this.vpLeasingRentings.RegisterOnPageChangeCallback(leasingRentingPageChangeCallback);

            var carrouselPage2Transformer = new CarrouselPage2Transformer(DimensionHelper.DipToPx(this.Context, 8), DimensionHelper.DipToPx(this.Context, 16));
            this.vpLeasingRentings.SetPageTransformer(carrouselPage2Transformer);

            // se crea el adapter y se aplica
            this.adapterLeasingRenting = new LeasingRentingPagerRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext);
            // The adapter reuses the fragment's binding context, so its rows bind against the same
            // view model as this screen.
            this.adapterLeasingRenting.ItemsSource = leasingRentings;
            this.vpLeasingRentings.Adapter = this.adapterLeasingRenting;

            this.indicatorLeasingRenting.SetViewPager(this.vpLeasingRentings);
            ActualizarIndicador(indicatorLeasingRenting);
        }

        private void ActualizarIndicador(CirclePager2Indicator viewpagerIndicator)
        {
            // Unselected dots use the lighter blue-grey and the current page uses the darker blue.
            // The spacing of 8 and radius of 4 are passed to DipToPx before use.
            viewpagerIndicator.SetPageColor(Color.Rgb(150, 173, 191));
            viewpagerIndicator.SetFillColor(Color.Rgb(45, 91, 127));
            viewpagerIndicator.FixedSpacing = DimensionHelper.DipToPx(this.Context, 8);
            viewpagerIndicator.SetRadius(DimensionHelper.DipToPx(this.Context, 4));
            viewpagerIndicator.SetCentered(true);
        }

        private void RefrescarItemSelectedCarrusel()
        {

            // Nothing happens until the carousel has items and an item is selected.
            if (this.ViewModel?.LeasingRentingCarrusel != null && this.ViewModel.LeasingRentingCarrusel.Any())
            {
                if (this.ViewModel?.LeasingRentingCarruselSeleccionado != null)
                {
                    // The index is looked up in the view model's list. For example, the third item
                    // gives 2. The pager moves only when it is on another page, so a selection
                    // that came from a swipe causes no second move.
                    var posicion = this.ViewModel.LeasingRentingCarrusel.IndexOf(this.ViewModel.LeasingRentingCarruselSeleccionado);
                    if (this.vpLeasingRentings.CurrentItem != posicion)
                    {
                        this.vpLeasingRentings.SetCurrentItem(posicion, false);
                    }
                }
            }
        }

        /// <summary>
        /// clase que gestiona el cambio de pagina del viewPager
        /// </summary>
        internal class ViewPager2LeasingRentingsOnPageChangeCallback : ViewPager2.OnPageChangeCallback
        {
            /// <summary>
            /// These are the list and view model captured at registration. OnPageSelected reads
            /// both.
            /// </summary>
            IList<LeasingRentingItemViewModel> _leasingRentings;
            LeasingRentingViewModel _leasingRentingsViewModel;

            /// <summary>
            /// With this constructor both fields stay null, and OnPageSelected then only calls the
            /// base.
            /// </summary>
            public ViewPager2LeasingRentingsOnPageChangeCallback() { }

            public ViewPager2LeasingRentingsOnPageChangeCallback(IList<LeasingRentingItemViewModel> leasingRentings, LeasingRentingViewModel leasingRentingViewModel)
            {
                _leasingRentings = leasingRentings;
                _leasingRentingsViewModel = leasingRentingViewModel;
            }

            // este evento se invoca cuando se cambia de pagina, para indicarnos en que posicion estamos
            public override void OnPageSelected(int position)
            {
                base.OnPageSelected(position);
                // The pager's position indexes the captured list. The command is started without
                // awaiting it, and the selection change it makes comes back through
                // ViewModel_PropertyChanged, where the pager is already on that page.
                if (this._leasingRentings != null && this._leasingRentingsViewModel != null && this._leasingRentingsViewModel != null)
                {
                    var leasingRenting = this._leasingRentings[position];
                    if (leasingRenting != null)
                        _ = this._leasingRentingsViewModel.SeleccionarLeasingRentingCarruselCommand.ExecuteAsync(leasingRenting);
                }
            }
        }
    }
}
