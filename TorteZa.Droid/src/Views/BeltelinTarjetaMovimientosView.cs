/*
 * Shows a card's movements in a sticky-header recycler list built from the view model's grouped
 * movements. The view is inflated and given its adapter in OnCreateView. While resumed, the
 * fragment listens for "Movimientos" changes and turns each change into a new flat list. That list
 * mixes header strings or group keys with MovimientoConFechaTarjeta wrappers. OnResume subscribes
 * first and then re-raises the property, so existing data is rebuilt every time the screen
 * returns.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.BeltelinTarjetaMovimientosView")]

	public class BeltelinTarjetaMovimientosView : BaseFragment<BeltelinTarjetaMovimientosViewModel>
    {
        View view;
        MvxRecyclerView rv;
        protected override int FragmentId => Resource.Layout.BeltelinTarjetaMovimientosView;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            view = base.OnCreateView(inflater, container, savedInstanceState);
            rv = view.FindViewById<MvxRecyclerView>(Resource.Id.rv_movimientos);

            // The adapter gets the binding context plus four item layouts: movement, header,
            // concept and currency, in that order.
            var adapter = new BeltelinMovimientosTarjetaStickyAdapter((IMvxAndroidBindingContext)BindingContext, Resource.Layout.BeltelinMovimientosTarjetaItem, Resource.Layout.BeltelinItemHeader, Resource.Layout.BeltelinMovimientosTarjetaConceptoItem, Resource.Layout.BeltelinMovimientosTarjetaDivisaItem);
            rv.Adapter = adapter;
            
            return view;
		}

        public override void OnResume()
		{
            base.OnResume();
            // Subscribe before raising below; otherwise the forced notification would reach no
            // handler.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            if (ViewModel.Movimientos != null)
            {
                // Re-raising runs CargarListadoMovimientos through the handler, so relative
                // headers like "Hoy" are recomputed after resuming on a different day.
                ViewModel.RaisePropertyChanged("Movimientos");
            }
        }

        public override void OnPause()
        {
            // Unsubscribe on pause so a paused fragment doesn't rebuild its list or hold its view
            // model's event.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Movimientos")
            {
                CargarListadoMovimientos();
            }
        }

        public void CargarListadoMovimientos()
        {
            // rv is null until OnCreateView has run, so an early call does nothing.
            if (rv != null)
            {
            // ToList takes a snapshot of the groups, and a null Movimientos gives an empty list.
            rv.ItemsSource = GetFlattenedList(ViewModel.Movimientos?.ToList());
            }
        }

        /// <summary>
        /// Flattens groups into header and item entries. Example: groups A (two movements today)
        /// and B (one from three days ago) give "Hoy", item, item, B's key, item. Only B's item
        /// keeps MostrarFecha true. A "Hoy" or "Ayer" header is added once for the whole list, even
        /// when its movements span several groups.
        /// </summary>
        private List<object> GetFlattenedList(List<ItemGroup<BeltelinMovimientoViewModel>> groupedList)
        {
            var flattenedList = new List<object>();

            if (groupedList == null)
            {
                return flattenedList;
            }
            // Recorrer cada grupo y agregar el key y los elementos de cada grupo a la lista plana
            foreach (var group in groupedList)
            {
                foreach (var movimiento in group)
                {
                    if (movimiento.FechaOperacion.Date == DateTime.Now.Date)
                    {
                        if (!flattenedList.Contains("Hoy"))
                        {
                            flattenedList.Add("Hoy");
                        }
                        // Movements under "Hoy" or "Ayer" set MostrarFecha to false; older ones
                        // keep the default true.
                        flattenedList.Add(new MovimientoConFechaTarjeta() { Movimiento = movimiento, MostrarFecha = false });
                    }
                    else if (movimiento.FechaOperacion.Date == DateTime.Today.AddDays(-1).Date)
                    {
                        if (!flattenedList.Contains("Ayer"))
                        {
                            flattenedList.Add("Ayer");
                        }
                        flattenedList.Add(new MovimientoConFechaTarjeta() { Movimiento = movimiento, MostrarFecha = false });
                    }
                    else
                    {
                        if (!flattenedList.Contains(group.Key.ToString()))
                        {
                            flattenedList.Add(group.Key);
                        }

                        flattenedList.Add(new MovimientoConFechaTarjeta() { Movimiento = movimiento });
                    }
                }
            }

            return flattenedList;
        }
    }

    /// <summary>
    /// Wraps one movement for the adapter; MostrarFecha starts true.
    /// </summary>
    public class MovimientoConFechaTarjeta
    {
        public BeltelinMovimientoViewModel Movimiento { get; set; }
        public bool MostrarFecha { get; set; } = true;
    }
}
