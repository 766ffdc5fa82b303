/*
 * Shows the user's pension plans as a swipeable carousel with a dot indicator, above two lists of
 * grouped movements and orders, in a fragment that also supplies an operations menu. The plan list
 * arrives through a binding to the PlanesPensiones property, whose setter rebuilds the pager.
 * Swiping to a page runs the view model's selection command, and a change of the selected plan
 * moves the pager back into line. While resumed, the fragment listens to the view model's
 * PropertyChanged to refill the lists and re-sync the carousel. Each list shows every group's key
 * followed by its items in one flat sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using AndroidX.ViewPager2.Adapter;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main.HomeResume.Adapters;
using AndroidX.ViewPager.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;


namespace TorteZa.Droid.Views
{

    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PlanesPensionesView")]
    public class PlanesPensionesView : BaseMenuOperarFragment<PlanesPensionesViewModel>
    {
        ViewPager2 vpPlanes;
        CirclePager2Indicator indicatorPlanes;
        MvxRecyclerView rvMovimientos;
        MvxRecyclerView rvOrdenes;
        /// <summary>
        /// Last list delivered by the binding. The pager adapter and the page callback built from
        /// it hold this same list, so their positions match.
        /// </summary>
        private List<PlanPensionesItemViewModel> planesPensiones;
        protected PlanesPensionesPagerRecyclerAdapter adapterPlanesPensiones;
        /// <summary>
        /// Kept so that rebuilding the pager can unregister the previous callback before adding a
        /// new one.
        /// </summary>
        ViewPager2PlanesPensionesOnPageChangeCallback planesPensionesPageChangeCallback;

        protected override int FragmentId => Resource.Layout.fragment_planes_pensiones;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            vpPlanes = view.FindViewById<ViewPager2>(Resource.Id.planes_viewpager);
            indicatorPlanes = view.FindViewById<CirclePager2Indicator>(Resource.Id.pensiones_viewpager_indicator);
            rvMovimientos = view.FindViewById<MvxRecyclerView>(Resource.Id.rvViewMovimientos);
            rvOrdenes = view.FindViewById<MvxRecyclerView>(Resource.Id.rvViewOrdenes);

            var set = this.CreateBindingSet<PlanesPensionesView, PlanesPensionesViewModel>();
            // Binds into this fragment's own property, so every new plan list from the view model
            // runs the setter that rebuilds the pager.
            set.Bind(this).For(v => v.PlanesPensiones).To(vm => vm.PlanesPensiones);
            set.Apply();

            return view;
        }

        /// <summary>
        /// Any of these five properties refills both lists, although SetDataInListView reads only
        /// Movimientos and Ordenes. A change of the selected plan only moves the carousel.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.PlanesPensiones) ||
                e.PropertyName == nameof(ViewModel.TabMovimientosSeleccionado) ||
                e.PropertyName == nameof(ViewModel.TabOrdenesSeleccionada) ||
                e.PropertyName == nameof(ViewModel.Movimientos) ||
                e.PropertyName == nameof(ViewModel.Ordenes))
            {
                SetDataInListView();
            }

            if (e.PropertyName == nameof(ViewModel.PlanPensionesSeleccionado))
            {
                RefrescarItemSelectedCarrusel();
            }
        }

        public List<PlanPensionesItemViewModel> PlanesPensiones
        {
            get
            {
                return planesPensiones;
            }
            set
            {
                planesPensiones = value;

                // A null or empty list is stored but does not rebuild anything, so the pager keeps
                // showing the previous adapter.
                if (value != null && value.Any())
                {
                    SetUpBindableViewPagerPlanesPensiones(value);    
                }
            }
        }

        /// <summary>
        /// Entries for the operations menu come straight from the view model's Operations list.
        /// </summary>
        protected override List<Enlace> GetOperarMenuItems()
        {
            return this.ViewModel.Operations;
        }

        /// <summary>
        /// Runs on every non-empty list from the binding. It replaces the page callback and the
        /// adapter and re-attaches the indicator each time, so the result does not depend on an
        /// earlier call.
        /// </summary>
        protected void SetUpBindableViewPagerPlanesPensiones(List<PlanPensionesItemViewModel> planesPensiones)
        {
            // With clipping turned off, neighbouring pages can be drawn beside the current one.
            // The offscreen limit keeps up to three pages on each side laid out.
            vpPlanes.SetClipToPadding(false);
            vpPlanes.SetClipChildren(false);
            vpPlanes.OffscreenPageLimit = 3;

            if (planesPensionesPageChangeCallback != null)
            {
                // Removes the old callback so that, after a rebuild, one swipe runs the selection
                // command only once.
                vpPlanes.UnregisterOnPageChangeCallback(planesPensionesPageChangeCallback);
            }

            planesPensionesPageChangeCallback = new ViewPager2PlanesPensionesOnPageChangeCallback(planesPensiones, this.ViewModel);

            vpPlanes.RegisterOnPageChangeCallback(planesPensionesPageChangeCallback);

            // Both spacings are given in dp and converted to pixels for the current screen before
            // being passed to the transformer.
            var transformer = new CarrouselPage2Transformer(DimensionHelper.DipToPx(Context, 8), DimensionHelper.DipToPx(Context, 16));
            vpPlanes.SetPageTransformer(transformer);

            // A new adapter is created for each list, and it shares this fragment's binding
            // context.
            adapterPlanesPensiones = new PlanesPensionesPagerRecyclerAdapter(Context, (IMvxAndroidBindingContext)BindingContext);

            adapterPlanesPensiones.ItemsSource = planesPensiones;

            vpPlanes.Adapter = adapterPlanesPensiones;

            indicatorPlanes.SetViewPager(vpPlanes);

            ActualizarIndicador(indicatorPlanes);
        }

        /// <summary>
        /// Fixed indicator styling: two RGB colours, 8 dp dot spacing and a 4 dp radius, all
        /// converted to pixels, centred.
        /// </summary>
        private void ActualizarIndicador(CirclePager2Indicator viewpagerIndicator)
        {
            viewpagerIndicator.SetPageColor(Color.Rgb(150, 173, 191));
            viewpagerIndicator.SetFillColor(Color.Rgb(45, 91, 127));
            viewpagerIndicator.FixedSpacing = DimensionHelper.DipToPx(Context, 8);
            viewpagerIndicator.SetRadius(DimensionHelper.DipToPx(Context, 4));
            viewpagerIndicator.SetCentered(true);
        }


        /// <summary>
        /// Maps a page position back to the plan at that index and asks the view model to select
        /// it.
        /// </summary>
        internal class ViewPager2PlanesPensionesOnPageChangeCallback : ViewPager2.OnPageChangeCallback
        {
            List<PlanPensionesItemViewModel> planesPensiones;

            PlanesPensionesViewModel _planesPensionesViewModel;

            /// <summary>
            /// With this constructor both fields stay null, so OnPageSelected does nothing.
            /// </summary>
            public ViewPager2PlanesPensionesOnPageChangeCallback() { }

            public ViewPager2PlanesPensionesOnPageChangeCallback(List<PlanPensionesItemViewModel> planes, PlanesPensionesViewModel planesViewModel)
            {
                planesPensiones = planes;
                _planesPensionesViewModel = planesViewModel;
            }

            public override void OnPageSelected(int position)
            {
                base.OnPageSelected(position);

                if (planesPensiones != null && _planesPensionesViewModel != default(PlanesPensionesViewModel) && _planesPensionesViewModel != null)
                {
                    // Position indexes the list given at construction, which is the same list the
                    // adapter displays.
                    var itemBajo = planesPensiones[position];
                    if (itemBajo != null)
                    {
                        // Task is discarded, so OnPageSelected returns before the selection
                        // command finishes.
                        _ = _planesPensionesViewModel.SeleccionarPlanPensionesCommand.ExecuteAsync(itemBajo);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the pager to the view model's selected plan, located with IndexOf in
        /// ViewModel.PlanesPensiones. Example: with the plan at index 2 selected and page 0
        /// showing, it calls SetCurrentItem(2, false), which jumps without animation. When the
        /// pager already shows that index, nothing happens, so the selection command is not re-run
        /// from OnPageSelected.
        /// </summary>
        private void RefrescarItemSelectedCarrusel()
        {
            if (ViewModel?.PlanesPensiones != null && ViewModel.PlanesPensiones.Any())
            {
                if (ViewModel?.PlanPensionesSeleccionado != null)
                {
                    var index = ViewModel.PlanesPensiones.IndexOf(ViewModel.PlanPensionesSeleccionado);
                    if (vpPlanes.CurrentItem != index)
                    {
                        vpPlanes.SetCurrentItem(index, false);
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
                // Groups are flattened so one RecyclerView can show headers and rows in a single
                // sequence.
                var movimientosFlattenedList = GetFlattenedListMovimientos(ViewModel.Movimientos);
                rvMovimientos.ItemsSource = movimientosFlattenedList;
            }
            else
            {
                // An empty list is assigned instead of leaving old rows, so the list is cleared
                // once its source has no items.
                rvMovimientos.ItemsSource = new List<object>();
            }

            if (ViewModel.Ordenes != null && ViewModel.Ordenes.Any())
            {
                var ordenesFlattenedList = GetFlattenedListOrdenes(ViewModel.Ordenes);
                rvOrdenes.ItemsSource = ordenesFlattenedList;
            }
            else
            {
                rvOrdenes.ItemsSource = new List<object>();
            }
        }

        /// <summary>
        /// Adds each group's key and then all of its items. Example: group A with 2 orders and
        /// group B with 1 gives [A, a1, a2, B, b1], five entries. A null input gives an empty list.
        /// </summary>
        public List<object> GetFlattenedListOrdenes(IList<ItemGroup<OrdenPlanPensionesItemViewModel>> ordenes)
        {
            List<object> flattenedList = new List<object>();

            if (ordenes == default)
            {
                return flattenedList;
            }

            foreach (ItemGroup<OrdenPlanPensionesItemViewModel> group in ordenes)
            {
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group);
            }
            return flattenedList;
        }

        /// <summary>
        /// Same flattening as GetFlattenedListOrdenes, for movement groups.
        /// </summary>
        public List<object> GetFlattenedListMovimientos(IList<ItemGroup<MovimientosPlanPensionesItemViewModel>> movimientos)
        {
            List<object> flattenedList = new List<object>();

            if (movimientos == default)
            {
                return flattenedList;
            }

            foreach (ItemGroup<MovimientosPlanPensionesItemViewModel> group in movimientos)
            {
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group);
            }
            return flattenedList;
        }

        /// <summary>
        /// Subscribes after base.OnResume and then refreshes once, because changes made while
        /// paused were not heard. The lists are refilled only when plans or movements are non-null;
        /// orders alone do not trigger it. The carousel is always re-synced.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            if (ViewModel?.PlanesPensiones != null || ViewModel?.Movimientos != null)
            {
                SetDataInListView();    
            }

            RefrescarItemSelectedCarrusel();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Unsubscribes so a paused fragment no longer reacts to view-model changes. OnResume
            // adds the handler again.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }
    }
}
