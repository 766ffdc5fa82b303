/*
 * Shows a horizontally swiped carousel of the view model's Fondos items with a dot indicator, plus
 * three lists of movements, pending movements and orders. Each of those lists is filled from
 * grouped data flattened into each group's key followed by its items. Binding Fondos builds the
 * pager, and swiping to a page runs SeleccionarFondoCommand through a page-change callback. In the
 * other direction, a change to FondoSeleccionado moves the pager to match. The view model's
 * PropertyChanged event is observed only between OnResume and OnPause, and OnResume refreshes the
 * lists and the carousel position to catch changes made while paused.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main.HomeResume.Adapters;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Plugin.Color;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static AndroidX.ViewPager2.Widget.ViewPager2;
using Color = Android.Graphics.Color;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.FondosInversionView")]
    public class FondosInversionView : BaseMenuOperarFragment<FondosInversionViewModel>
    {
        private ViewPager2 vpFondos;
        private CirclePager2Indicator indicatorCuentas;
        private MvxRecyclerView rvMovimientos;
        private MvxRecyclerView rvDatosOrdenes;
        private MvxRecyclerView rvDatosMovimientosPendientes;
        private MvxRecyclerView rvDatosMovimientos;
        private List<FondoItemViewModel>? fondos;

        /// <summary>
        /// A new adapter is created every time a non-empty Fondos list arrives.
        /// </summary>
        protected FondosInversionPagerRecyclerAdapter adapterFondos;

        /// <summary>
        /// Kept so the previous callback can be unregistered before its replacement is registered.
        /// </summary>
        private ViewPager2FondosInversionOnPageChangeCallback fondosPageChangeCallback;

        private const string TabOneName = "TabFondos";
        private const string TabTwoName = "TabOrdenes";

        protected override int FragmentId => Resource.Layout.fragment_fondosinversion;

        /// <summary>
        /// Only Fondos is bound here; the three lists are filled from OnResume and from
        /// PropertyChanged.
        /// </summary>
        public override View? OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            vpFondos = view.FindViewById<ViewPager2>(Resource.Id.vpFondos);
            indicatorCuentas = view.FindViewById<CirclePager2Indicator>(Resource.Id.indicatorCuentas);

            rvDatosOrdenes = view.FindViewById<MvxRecyclerView>(Resource.Id.rvDatosOrdenes);
            rvDatosMovimientosPendientes = view.FindViewById<MvxRecyclerView>(Resource.Id.rvDatosMovimientosPendientes);
            rvDatosMovimientos = view.FindViewById<MvxRecyclerView>(Resource.Id.rvDatosMovimientos);


            var set = this.CreateBindingSet<FondosInversionView, FondosInversionViewModel>();

            set.Bind(this).For(v => v.Fondos).To(vm => vm.Fondos);

            set.Apply();

            return view;
        }

        public List<FondoItemViewModel>? Fondos
        {
            get { return fondos; }
            // The value is always stored; only a non-empty list rebuilds the pager, so null or
            // empty leaves the current carousel in place.
            set
            {
                fondos = value;
                if (value != null && value.Any())
                {
                    SetUpBindableViewPagerFondos(value);
                }
            }
        }


        /// <summary>
        /// Turning off clipping and keeping up to three offscreen pages lets neighbouring pages
        /// stay laid out and visible beside the current one, as the carousel transformer needs.
        /// </summary>
        protected void SetUpBindableViewPagerFondos(List<FondoItemViewModel> fondos)
        {
            vpFondos.SetClipToPadding(false);
            vpFondos.SetClipChildren(false);
            vpFondos.OffscreenPageLimit = 3;

            // Unregistering first keeps a single callback on the pager, so one swipe runs the
            // selection command once.
            if (fondosPageChangeCallback != null)
            {
                vpFondos.UnregisterOnPageChangeCallback(fondosPageChangeCallback);
            }

            // The callback receives the same list given to the adapter, so a page position indexes
            // the item shown on that page.
            fondosPageChangeCallback = new ViewPager2FondosInversionOnPageChangeCallback(fondos, ViewModel);
            vpFondos.RegisterOnPageChangeCallback(fondosPageChangeCallback);

            // Page margins of 8 dp and 16 dp are converted to pixels for the transformer.
            CarrouselPage2Transformer transformer = new CarrouselPage2Transformer(DimensionHelper.DipToPx(Context, 8), DimensionHelper.DipToPx(Context, 16));
            vpFondos.SetPageTransformer(transformer);

            adapterFondos = new FondosInversionPagerRecyclerAdapter(Context, (IMvxAndroidBindingContext)BindingContext)
            {
                ItemsSource = fondos
            };
            vpFondos.Adapter = adapterFondos;

            indicatorCuentas.SetViewPager(vpFondos);
            ActualizarIndicador(indicatorCuentas);


        }

        /// <summary>
        /// Applies fixed styling: RGB 150,173,191 for unselected dots and 45,91,127 for the filled
        /// dot, 8 dp spacing and a 4 dp radius.
        /// </summary>
        private void ActualizarIndicador(CirclePager2Indicator viewpagerIndicator)
        {
            viewpagerIndicator.SetPageColor(Color.Rgb(150, 173, 191));
            viewpagerIndicator.SetFillColor(Color.Rgb(45, 91, 127));
            viewpagerIndicator.FixedSpacing = DimensionHelper.DipToPx(Context, 8);
            viewpagerIndicator.SetRadius(DimensionHelper.DipToPx(Context, 4));
            viewpagerIndicator.SetCentered(true);
        }

        protected override List<Enlace> GetOperarMenuItems()
        {
            return ViewModel.Operations;
        }

        /// <summary>
        /// Subscribes first, then fills the lists only if Fondos or MovimientosPendientes is
        /// non-null. It then syncs the carousel, because changes made while paused raised no
        /// handled events.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            if (ViewModel?.Fondos != null || ViewModel?.MovimientosPendientes != null)
                SetDataInListView();

            RefrescarItemSelectedCarrusel();
        }

        /// <summary>
        /// Unsubscribing keeps the paused fragment from touching its widgets on view model changes.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            // Any of these property names, including the tab-selection ones, rebuilds all three
            // lists together.
            if (e.PropertyName == "TabMovimientosSeleccionada" || e.PropertyName == "TabMovimientosPendientesSeleccionada" || e.PropertyName == "TabOrdenesSeleccionada" || e.PropertyName == "Ordenes" || e.PropertyName == "Fondos" || e.PropertyName == "MovimientosPendientes" || e.PropertyName == "Movimientos")
            {
                SetDataInListView();
            }

            if (e.PropertyName == "FondoSeleccionado")
            {
                RefrescarItemSelectedCarrusel();
            }
        }
        /// <summary>
        /// Finds the selected item's index in ViewModel.Fondos and jumps there without animation.
        /// For example, when the third item is selected, posFondo is 2 and SetCurrentItem(2, false)
        /// runs. When the pager is already on that page the call is skipped, so a selection that
        /// came from a swipe does not set the page again.
        /// </summary>
        private void RefrescarItemSelectedCarrusel()
        {
            //FONDO
            if (ViewModel?.Fondos != null && ViewModel.Fondos.Any())
            {
                if (ViewModel?.FondoSeleccionado != null)
                {
                    int posFondo = ViewModel.Fondos.IndexOf(ViewModel.FondoSeleccionado);
                    if (vpFondos.CurrentItem != posFondo)
                    {
                        vpFondos.SetCurrentItem(posFondo, false);
                    }
                }
            }
        }

        /// <summary>
        /// Each list is filled when it has items, and a list whose source becomes empty is
        /// cleared.
        /// </summary>
        private void SetDataInListView()
        {
            if (ViewModel.Movimientos != null && ViewModel.Movimientos.Any())
            {
                var flattenedList = GetFlattenedListMovimientos(ViewModel.Movimientos);
                rvDatosMovimientos.ItemsSource = flattenedList;
            }
            else
            {
                rvDatosMovimientos.ItemsSource = new List<object>();
            }

            if (ViewModel.MovimientosPendientes != null && ViewModel.MovimientosPendientes.Any())
            {
                var flattenedListMovimientosPendientes = GetFlattenedListMovimientosPendientes(ViewModel.MovimientosPendientes);
                rvDatosMovimientosPendientes.ItemsSource = flattenedListMovimientosPendientes;
            }
            else
            {
                rvDatosMovimientosPendientes.ItemsSource = new List<object>();
            }

            if (ViewModel.Ordenes != null && ViewModel.Ordenes.Any())
            {
                var flattenedList = GetFlattenedList(ViewModel.Ordenes);
                rvDatosOrdenes.ItemsSource = flattenedList;
            }
            else
            {
                rvDatosOrdenes.ItemsSource = new List<object>();
            }
        }

        /// <summary>
        /// Each group contributes its Key first and then its items. For example, groups A(a1, a2)
        /// and B(b1) become [A.Key, a1, a2, B.Key, b1], so headers and rows share one list. A null
        /// argument gives an empty list.
        /// </summary>
        public List<object> GetFlattenedList(IList<ItemGroup<OrdenFondosListItemViewModel>> ordenes)
        {
            var flattenedList = new List<object>();

            if (ordenes == null)
                return flattenedList;

            foreach (var group in ordenes)
            {
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group);
            }
            return flattenedList;
        }

        /// <summary>
        /// Same key-then-items flattening as GetFlattenedList, for movement groups.
        /// </summary>
        public List<object> GetFlattenedListMovimientos(IList<ItemGroup<MovimientosFondosItemViewModel>> movimientos)
        {
            var flattenedList = new List<object>();

            if (movimientos == null)
                return flattenedList;

            foreach (var group in movimientos)
            {
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group);
            }
            return flattenedList;
        }

        /// <summary>
        /// Same key-then-items flattening, for pending-movement groups.
        /// </summary>
        public List<object> GetFlattenedListMovimientosPendientes(IList<ItemGroup<OperacionesFondosItemViewModel>> movimientosPendientes)
        {
            var flattenedList = new List<object>();

            if (movimientosPendientes == null)
                return flattenedList;

            foreach (var group in movimientosPendientes)
            {
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group);
            }
            return flattenedList;
        }
    }

    /// <summary>
    /// Translates a swipe into a selection: the page position picks the item from the captured
    /// list, and that item is passed to the view model's SeleccionarFondoCommand.
    /// </summary>
    internal class ViewPager2FondosInversionOnPageChangeCallback : OnPageChangeCallback
    {
        private List<FondoItemViewModel> fondosInversion;

        private FondosInversionViewModel _fondosInversionViewModel;

        /// <summary>
        /// With this constructor both fields stay null, so OnPageSelected does nothing beyond the
        /// base call.
        /// </summary>
        public ViewPager2FondosInversionOnPageChangeCallback()
        { }

        public ViewPager2FondosInversionOnPageChangeCallback(List<FondoItemViewModel> fondos, FondosInversionViewModel fondosInversionViewModel)
        {
            fondosInversion = fondos;
            _fondosInversionViewModel = fondosInversionViewModel;
        }

        public override void OnPageSelected(int position)
        {
            base.OnPageSelected(position);

            if (fondosInversion != null && _fondosInversionViewModel != null && _fondosInversionViewModel != null)
            {
                var itemFondo = fondosInversion[position];
                if (itemFondo != null)
                {
                    // The command is started without awaiting, so OnPageSelected returns before it
                    // finishes.
                    _fondosInversionViewModel.SeleccionarFondoCommand.ExecuteAsync(itemFondo);
                }
            }
        }
    }
}
