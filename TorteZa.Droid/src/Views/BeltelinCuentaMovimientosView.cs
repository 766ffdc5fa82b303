/*
 * Fragment that shows an account's movements in an MvxRecyclerView whose sticky adapter gets
 * separate header, item, final and weekly layouts. The view model's grouped Movimientos are
 * flattened into one list of plain header objects and MovimientoConFecha wrappers, and that list
 * becomes the recycler's ItemsSource. The list is built in OnCreateView if data is already there.
 * It is rebuilt whenever the view model raises PropertyChanged for Movimientos while the fragment
 * is resumed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Shown inside the main activity's content_frame; the final flag is passed through unchanged,
    /// as in the other beltelin fragments.
    /// </summary>
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BeltelinCuentaMovimientosView")]
    public class BeltelinCuentaMovimientosView : BaseFragment<BeltelinCuentaMovimientosViewModel>
    {
        private View view;
        protected override int FragmentId => Resource.Layout.beltelin_cuenta_movimientos_view;

        MvxRecyclerView rv;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            rv = view.FindViewById<MvxRecyclerView>(Resource.Id.rv_movimientos);
            // The fragment's own binding context is handed to the adapter, followed by the header,
            // item, final and weekly layout ids in that order.
            var adapter = new BeltelinMovimientosStickyAdapter((IMvxAndroidBindingContext)BindingContext, Resource.Layout.beltelin_movimientos_list_item_header, Resource.Layout.beltelin_movimientos_list_item, Resource.Layout.beltelin_movimientos_list_item_final, Resource.Layout.beltelin_movimientos_list_item_semanal);

            rv.Adapter = adapter;

            // This covers data that arrived before the view existed, because the PropertyChanged
            // subscription is only made in OnResume.
            if (ViewModel.Movimientos != null)
            {
                CargarListadoMovimientos();
            }

            return view;
        }
    
        public override void OnResume()
        {
            base.OnResume();

            // The handler is subscribed only between OnResume and OnPause. A Movimientos change
            // while paused is not shown until the next change or until the view is recreated.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {

            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Movimientos))
            {
                CargarListadoMovimientos();
            }
        }

        public void CargarListadoMovimientos()
        {
            // rv is null before OnCreateView runs. In that case OnCreateView builds the list
            // itself once Movimientos is set.
            if (rv != null)
            {
                rv.ItemsSource = GetFlattenedList(ViewModel.Movimientos?.ToList());
            }
        }

        /// <summary>
        /// Walks the groups in order and emits a header before the items filed under it: the string
        /// "Hoy" for today's operations, "Ayer" for yesterday's, otherwise the group's Key.
        /// Example: groups K1 [today, today] and K2 [yesterday, older] give "Hoy", item, item,
        /// "Ayer", item, K2, item. A null input gives an empty list.
        /// </summary>
        private List<object> GetFlattenedList(List<ItemGroup<BeltelinMovimientoViewModel>> groupedList)
        {
            List<object> flattenedList = new List<object>();

            if (groupedList == null)
            {
                return flattenedList;
            }

            foreach (var group in groupedList)
            {
                foreach (var item in group)
                {
                    // Today and yesterday items get MostrarFecha false because the header already
                    // names the day. Contains is checked over the whole list, so "Hoy" and "Ayer"
                    // each appear at most once across all groups.
                    if (item.FechaOperacion.Date == DateTime.Now.Date)
                    {
                        if (!flattenedList.Contains("Hoy"))
                        {
                            flattenedList.Add("Hoy");
                        }
                        flattenedList.Add(new MovimientoConFecha { Movimiento = item, MostrarFecha = false });
                    }
                    else if (item.FechaOperacion.Date == DateTime.Today.AddDays(-1).Date)
                    {
                        if (!flattenedList.Contains("Ayer"))
                        {
                            flattenedList.Add("Ayer");
                        }
                        flattenedList.Add(new MovimientoConFecha { Movimiento = item, MostrarFecha = false });
                    }
                    else
                    {
                        if (!flattenedList.Contains(group.Key.ToString()))
                        {
                            flattenedList.Add(group.Key);
                        }
                        // Older items keep MostrarFecha at its default of true.
                        flattenedList.Add(new MovimientoConFecha { Movimiento = item });
                    }
                }
            }

            return flattenedList;
        }

    }
    /// <summary>
    /// Wraps a movement with a flag that tells the item layout whether to show its date; the flag
    /// defaults to true.
    /// </summary>
    public class MovimientoConFecha
    {
        public BeltelinMovimientoViewModel Movimiento { get; set; }
        public bool MostrarFecha { get; set; } = true;
    }
}
