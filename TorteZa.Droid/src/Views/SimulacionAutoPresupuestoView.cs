/*
 * Shows car insurance quotes as a horizontal carousel in a FixedHeightViewPager and keeps it in
 * step with the view model. The pager is rebuilt from ViewModel.Presupuestos in two cases: when
 * the bound PresupuestosCarrouselHelper receives a non-empty list, or, while the fragment is
 * resumed, when Presupuestos raises PropertyChanged. A PresupuestoSeleccionado change moves the
 * pager to that quote. Each rebuild creates a new adapter, selects the quote automatically when
 * there is only one, and sizes the pager for the quote with the most coverages.
 */
using AndroidX.AppCompat.Widget;

using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Views;
using Android.OS;
using Android.Content;

using TorteZa.Droid;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class SimulacionAutoPresupuestoView : BaseFragment<SimulacionAutoPresupuestoViewModel>
    {
        Android.Views.View view;
        FixedHeightViewPager vpPresupuestos;

        IList<SimulacionAutoPresupuestoItemViewModel> _presupuestosCarrouselHelper;

        protected int pagerSelectedIndexPresupuestos;
        protected SimulacionAutoPresupuestoPagerRecyclerAdapter adapterPresupuestos;
        protected override int FragmentId => Resource.Layout.SimulacionAutoPresupuestosView;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            vpPresupuestos = view.FindViewById<FixedHeightViewPager>(Resource.Id.vpPresupuestos);

            ConfigureViewPager();

            MvxFluentBindingDescriptionSet<SimulacionAutoPresupuestoView, SimulacionAutoPresupuestoViewModel> set = this.CreateBindingSet<SimulacionAutoPresupuestoView, SimulacionAutoPresupuestoViewModel>();
            set.Bind(this).For(v => v.PresupuestosCarrouselHelper).To(vm => vm.Presupuestos);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Subscribed only between resume and pause, so changes raised while paused reach the
            // pager only through the PresupuestosCarrouselHelper binding.
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Presupuestos))
            {
                // A null list becomes an empty carousel inside SetUpBindableViewPagerPresupuestos.
                SetUpBindableViewPagerPresupuestos(ViewModel.Presupuestos?.ToList());
            }
            else if (e.PropertyName == nameof(ViewModel.PresupuestoSeleccionado))
            {
                RefrescarItemSelectedCarrusel();
            }
        }

        private void ConfigureViewPager()
        {
            this.vpPresupuestos.SetClipToPadding(false);
            // With clipping off, the 40dp side padding lets neighbouring quotes show at the edges,
            // and the 12dp page margin separates them.
            this.vpPresupuestos.SetPadding(DimensionHelper.DipToPx(this.Context, 40), 0, DimensionHelper.DipToPx(this.Context, 40), 0);
            this.vpPresupuestos.PageMargin = DimensionHelper.DipToPx(this.Context, 12);
        }

        #region Bindings

        public IList<SimulacionAutoPresupuestoItemViewModel> PresupuestosCarrouselHelper
        {
            get { return _presupuestosCarrouselHelper; }
            set
            {
                _presupuestosCarrouselHelper = value;

                // Rebuilds from ViewModel.Presupuestos, not from value; a null or empty list
                // leaves the current pager untouched.
                if (value != null && value.Any())
                {
                    SetUpBindableViewPagerPresupuestos(ViewModel.Presupuestos?.ToList());
                }
            }
        }

        protected void SetUpBindableViewPagerPresupuestos(List<SimulacionAutoPresupuestoItemViewModel> presupuestos)
        {
            if (presupuestos == null)
            {
                presupuestos = new List<SimulacionAutoPresupuestoItemViewModel>();
            }

            // Keeping as many offscreen pages as there are quotes keeps every page alive while
            // swiping.
            this.vpPresupuestos.OffscreenPageLimit = presupuestos.Count;

            adapterPresupuestos = new SimulacionAutoPresupuestoPagerRecyclerAdapter(presupuestos, this.ChildFragmentManager, this.ViewModel);
            this.vpPresupuestos.Adapter = adapterPresupuestos;
            // Read after the new adapter is attached, so it reflects the pager's position with the
            // new data.
            pagerSelectedIndexPresupuestos = this.vpPresupuestos.CurrentItem;

            if (presupuestos.Count == 1)
            {
                // A single quote is selected automatically. The command's task is not awaited, so
                // the adapter highlight below is set right away.
                ViewModel.SeleccionarPresupuestoCommand.ExecuteAsync(presupuestos[0]);
                adapterPresupuestos.SetSelectedPosition(0);
                adapterPresupuestos.NotifyDataSetChanged();
            }
            AjustarAlturaViewPager(presupuestos);
        }
        #endregion

        private void AjustarAlturaViewPager(List<SimulacionAutoPresupuestoItemViewModel> presupuestos)
        {
            if (presupuestos != null && presupuestos.Any())
            {
                // Null coverage lists count as 0; for example, quotes with 2, null and 5 coverages
                // give 5.
                var presupuestoConMasCoberturas = presupuestos.Max(p => p.Coberturas?.Count() ?? 0);

                this.vpPresupuestos.SetCoberturaDetails(presupuestoConMasCoberturas, 80);
            }
        }

        private void RefrescarItemSelectedCarrusel()
        {
            if (ViewModel != null && ViewModel.PresupuestoSeleccionado != null && ViewModel.Presupuestos != null && ViewModel.Presupuestos.Any())
            {
                // If the selected quote is already the current page nothing moves; otherwise the
                // pager jumps there without animation.
                var index = ViewModel.Presupuestos.IndexOf(ViewModel.PresupuestoSeleccionado);

                if (this.vpPresupuestos.CurrentItem != index)
                {
                    this.vpPresupuestos.SetCurrentItem(index, false);
                }
            }
        }
    }
}
