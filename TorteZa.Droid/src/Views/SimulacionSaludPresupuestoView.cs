/*
 * Health simulation screen that shows the view model's quotes in a horizontal pager, with part of
 * the neighbouring pages visible at the sides. When the quote list is bound or changes, a new
 * adapter is built over a copy of it. When the selected quote changes, the pager jumps to that
 * quote's position. The list reaches the pager by two routes, the binding to
 * PresupuestosCarrouselHelper and the property-change handler active between OnResume and OnPause,
 * so either can rebuild the adapter.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ViewPager2.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Target;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TorteZa.Droid.Views
{
	[Register("torteza.droid.views.SimulacionSaludPresupuestoView")]
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	public class SimulacionSaludPresupuestoView : BaseFragment<SimulacionSaludPresupuestoViewModel>
	{
		private View view;
		/// <summary>
		/// Last list pushed by the binding. The pager is built from ViewModel.Presupuestos, not
		/// from this field.
		/// </summary>
		private IList<SimulacionSaludPresupuestoItemViewModel> _presupuestosCarrouselHelper;
		private WrapContentHeightViewPager vpPresupuestos;
		/// <summary>
		/// Set to the pager's current item each time the adapter is replaced.
		/// </summary>
		protected int pagerSelectedIndexPresupuestos;
		protected SimulacionSaludPresupuestoPagerRecyclerAdapter adapterPresupuestos;
		private ViewPager2SimulacionSaludPresupuestoOnPageChangeCallback presupuestoSaludPageChangeCallback;
		protected override int FragmentId => Resource.Layout.view_simulacion_salud_presupuesto;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            view = base.OnCreateView(inflater, container, savedInstanceState);
			vpPresupuestos = view.FindViewById<WrapContentHeightViewPager>(Resource.Id.vpPresupuestos);
			ConfigureViewPager();
			var set = this.CreateBindingSet<SimulacionSaludPresupuestoView, SimulacionSaludPresupuestoViewModel>();
			set.Bind(this).For(v => v.PresupuestosCarrouselHelper).To(vm => vm.Presupuestos);
			set.Apply();
			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
		}

		public override void OnPause()
		{
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			base.OnPause();
		}

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched as string literals, so renaming either view model
            // property stops this handler from reacting to it without any compile error.
            if(e.PropertyName == "Presupuestos")
			{
				SetUpBindableViewPagerPresupuestos(ViewModel.Presupuestos?.ToList());
			}
			else if(e.PropertyName == "PresupuestoSeleccionado")
			{
				RefrescarItemSelectedCarrusel();
			}
        }

        /// <summary>
        /// A 40 dp padding on each side with clipping to padding turned off leaves the side pages
        /// partly visible. The 12 dp page margin separates adjacent pages. Each value is passed
        /// through DipToPx before use.
        /// </summary>
        private void ConfigureViewPager()
		{
			vpPresupuestos.SetClipToPadding(false);
			vpPresupuestos.SetPadding(DimensionHelper.DipToPx(Context, 40), 0, DimensionHelper.DipToPx(Context, 40), 0);
			vpPresupuestos.PageMargin = DimensionHelper.DipToPx(Context, 12);
		}

		public IList<SimulacionSaludPresupuestoItemViewModel> PresupuestosCarrouselHelper
		{
			get { return this._presupuestosCarrouselHelper; }
			set
			{
				this._presupuestosCarrouselHelper = value;
				// A null or empty list is ignored here, so the pager keeps its previous adapter
				// until a non-empty list arrives.
				if (value != null && value.Any())
				{
					SetUpBindableViewPagerPresupuestos(ViewModel.Presupuestos?.ToList());
				}
			}
		}

		/// <summary>
		/// A null list is treated as empty. OffscreenPageLimit is set to the count so all pages
		/// stay loaded; for example, three quotes keep three pages alive. A new adapter is created
		/// on every call instead of updating the old one, and it is given ChildFragmentManager so
		/// its pages are managed under this fragment.
		/// </summary>
		protected void SetUpBindableViewPagerPresupuestos(List<SimulacionSaludPresupuestoItemViewModel> presupuestos)
		{
			if (presupuestos == null)
			{
				presupuestos = new List<SimulacionSaludPresupuestoItemViewModel>();
			}

			vpPresupuestos.OffscreenPageLimit = presupuestos.Count;

			adapterPresupuestos = new SimulacionSaludPresupuestoPagerRecyclerAdapter(presupuestos, ChildFragmentManager);
			vpPresupuestos.Adapter = adapterPresupuestos;
			pagerSelectedIndexPresupuestos = vpPresupuestos.CurrentItem;
		}

		/// <summary>
		/// Does nothing unless a selection exists and the list is non-empty. IndexOf finds the
		/// selected item: with quotes [A, B, C] and B selected, the pager moves to position 1. The
		/// move is skipped when the pager is already there and is made without animation.
		/// </summary>
		private void RefrescarItemSelectedCarrusel()
        {
			if(ViewModel != null && ViewModel.PresupuestoSeleccionado != null && ViewModel.Presupuestos != null && ViewModel.Presupuestos.Any())
            {
				int newIndex = ViewModel.Presupuestos.IndexOf(ViewModel.PresupuestoSeleccionado);

				if(vpPresupuestos.CurrentItem != newIndex)
				{
					vpPresupuestos.SetCurrentItem(newIndex, false);
				}				
			}
		}

		/// <summary>
		/// Page-change callback that takes the quote at the selected position and runs
		/// SeleccionarPresupuestoCommand with it.
		/// </summary>
		internal class ViewPager2SimulacionSaludPresupuestoOnPageChangeCallback : ViewPager2.OnPageChangeCallback
		{
			private IList<SimulacionSaludPresupuestoItemViewModel> presupuestos;
			private SimulacionSaludPresupuestoViewModel _presupuestoViewModel;

			/// <summary>
			/// Leaves both fields null, so OnPageSelected does nothing for an instance built this
			/// way.
			/// </summary>
			public ViewPager2SimulacionSaludPresupuestoOnPageChangeCallback()
			{
			}

			public ViewPager2SimulacionSaludPresupuestoOnPageChangeCallback(IList<SimulacionSaludPresupuestoItemViewModel> presupuestos, SimulacionSaludPresupuestoViewModel presupuestosViewModel)
			{
				this.presupuestos = presupuestos;
				_presupuestoViewModel = presupuestosViewModel;
			}

			public override void OnPageSelected(int position)
			{
				base.OnPageSelected(position);

				if (presupuestos != null && _presupuestoViewModel != null && _presupuestoViewModel != null)
				{
					var presupuesto = presupuestos[position];
					if (presupuesto != null)
					{
						// ExecuteAsync is not awaited, so the callback returns while the selection
						// is still running.
						_presupuestoViewModel.SeleccionarPresupuestoCommand.ExecuteAsync(presupuesto);
					}
				}
			}
		}
	}
}
