/*
 * Binds each row of a fund comparison list. The row's title and its nested MvxRecyclerView of
 * detail items come from the comparison view model's ResultadosComparacion entry at the same
 * position. OnBindViewHolder reads this data from the binding context's DataContext rather than
 * from the adapter's own item, so row indexes must line up with that list. SetUpBindableDetalles
 * then gives the nested list its template, items and a new item adapter each time a row is bound.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Base;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System.Collections.Generic;

namespace TorteZa.Droid.Views
{
    public class ComparacionFondosMvxRecyclerAdapter : MvxRecyclerAdapter
    {
        public Context _context;
        /// <summary>
        /// Passed on to every nested detail adapter so those adapters bind against the same context
        /// as this one.
        /// </summary>
        private IMvxAndroidBindingContext _bindingContext;

        public ComparacionFondosMvxRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
            this._bindingContext = bindingContext;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var rvDetalles = parent.FindViewById<MvxRecyclerView>(Resource.Id.rvDetallesComparacion);
            return base.OnCreateViewHolder(parent, viewType);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var rvDetalles = holder.ItemView.FindViewById<MvxRecyclerView>(Resource.Id.rvDetallesComparacion);
            var tvTitle = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvTitle);

            // If the DataContext is not a ComparadorFondosViewModel, the row is left as inflated.
            var viewModel = ((IMvxDataConsumer)(this.BindingContext)).DataContext as ComparadorFondosViewModel;

            if (viewModel != null)
            {
                List<ComparadorFondosResultadoListItemViewModel> listadoFondosComparacion = viewModel.ResultadosComparacion;

                // The cast needs Data to be a List of detail items, and any other type throws
                // InvalidCastException. A null Data passes the cast and is replaced by an empty
                // list in SetUpBindableDetalles.
                List<ComparadorBuscadorFondosDetalleItem> fondosDetalle = (List<ComparadorBuscadorFondosDetalleItem>)listadoFondosComparacion[position].Data;

                tvTitle.Text = listadoFondosComparacion[position].Title;
                SetUpBindableDetalles(fondosDetalle, rvDetalles);
            }
        }

        protected void SetUpBindableDetalles(List<ComparadorBuscadorFondosDetalleItem> detalles, MvxRecyclerView rvDetalles)
        {
            if (detalles == null)
            {
                detalles = new List<ComparadorBuscadorFondosDetalleItem>();
            }
            rvDetalles.ItemTemplateId = Resource.Layout.item_comparacion_fondos_detalle;
            rvDetalles.ItemsSource = detalles;
            rvDetalles.Adapter = new ComparacionFondosItemMvxRecyclerAdapter(_context, this._bindingContext);
        }
    }
}
