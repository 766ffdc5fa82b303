/*
 * Shows a spending detail's movements, grouped, in one recycler view. The grouped Transacciones
 * are flattened into group keys, each followed by its movements, and set as the items source. This
 * happens in OnResume and on each Transacciones change while the handler is attached between
 * OnResume and OnPause.
 */
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Com.Airbnb.Lottie.Parser.Moshi;
using Com.Telerik.Widget.Calendar;
using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Visualization.Behaviors;
using Com.Telerik.Widget.Chart.Visualization.Behaviors.Animations;
using Com.Telerik.Widget.Chart.Visualization.Common;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using XamarinAndroid.PdfViewer;
using static Java.Util.Concurrent.Flow;
using Android.Widget;
using MvvmCross.Plugin.Messenger;
using Android.Runtime;
using TorteZa.Core.ViewModels;
using System.ComponentModel;
using TorteZa.Core.Models;
using System.Collections.Generic;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisFinanzasDetalleGastosConMovimientosView")]
    public class MisFinanzasDetalleGastosConMovimientosView : BaseFragment<MisFinanzasDetalleGastosConMovimientosViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_pfm_detalle_gastos_con_movimientos;

        private View _view;
        private MvxRecyclerView _rvMovimientos;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = base.OnCreateView(inflater, container, savedInstanceState);

            _rvMovimientos = _view.FindViewById<MvxRecyclerView>(Resource.Id.rv_movimientos);

            return _view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Attached only while resumed, so the list is rebuilt here to pick up changes made while paused.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // A null Transacciones stays null through the null-conditional, and GetFlattenedList
            // turns it into an empty list.
            _rvMovimientos.ItemsSource = GetFlattenedList(ViewModel.Transacciones?.ToList());
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Transacciones")
            {
                // The whole items source is replaced, so every change rebuilds all rows.
                _rvMovimientos.ItemsSource = GetFlattenedList(ViewModel.Transacciones.ToList());
            }
        }

        /// <summary>
        /// The result mixes group keys and MovimientoViewModel items, so whatever binds it must
        /// handle both. For example, groups A [m1, m2] and B [m3] give [A, m1, m2, B, m3]. An empty
        /// group still adds its key row.
        /// </summary>
        public List<object> GetFlattenedList(IList<ItemGroup<MovimientoViewModel>> movimientosAgrupados)
        {
            var flattenedList = new List<object>();

            if (movimientosAgrupados == null)
                return flattenedList;

            foreach (var group in movimientosAgrupados)
            {
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group); // Expande los movimientos dentro del grupo
            }

            return flattenedList;
        }
    }
}
