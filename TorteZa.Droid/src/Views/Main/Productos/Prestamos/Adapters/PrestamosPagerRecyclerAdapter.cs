/*
 * Supplies pages for a loan carousel, inflating prestamos_pager_adapter for every position. Each
 * page gets product name, number and balance from PrestamosCarrusel on the bound
 * PrestamosViewModel, and a detail icon wired to that loan's VerDetallePrestamoCommand. Item count
 * comes from ItemsSource, while the data comes from PrestamosCarrusel at the same position. The
 * _detalleHandlers map remembers the click handler attached to each detail icon view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Prestamos.Parcial;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views.Main.Productos.Prestamos.Adapters
{
    public class PrestamosPagerRecyclerAdapter : MvxRecyclerAdapter
    {
        private Context _context;
		private LayoutInflater inflater;
		/// <summary>
		/// Keyed by the detail icon view, which a recycled holder reuses. Each entry is therefore
		/// replaced rather than added when that holder is bound again.
		/// </summary>
		private readonly Dictionary<View, EventHandler> _detalleHandlers = new Dictionary<View, EventHandler>();

        public PrestamosPagerRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
		{
			_context = context;
			inflater = LayoutInflater.From(_context);
		}

        public override int GetItemViewType(int position)
		{
			return Resource.Layout.prestamos_pager_adapter;
		}

        public override int ItemCount => ItemsSource.Count();

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder, null);
            return new MvxRecyclerViewHolder(InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
        }

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            int res = Resource.Layout.prestamos_pager_adapter;
			return inflater.Inflate(res, parent, false);
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            var productoAlias = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvAlias);
			var producto = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvProductoNombre);
			var productoPrecio = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvProductoPrecio);
			var aliasFooterCarrusel = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvAliasCarrusel);
			var detalle = holder.ItemView.FindViewById<CustomImageView>(Resource.Id.ivDetalle);

            // With no PrestamosViewModel data context, or with an empty list, neither text nor a
            // click handler is set.
            if (BindingContext.DataContext != null && BindingContext.DataContext is PrestamosViewModel)
			{
				IList<PrestamoItemViewModel> prestamos = ((PrestamosViewModel)BindingContext.DataContext).PrestamosCarrusel;


				if (prestamos.Count() > 0)
				{
					productoAlias.Text = prestamos[position].NombreProducto;
					producto.Text = prestamos[position].Numero;
					productoPrecio.Text = prestamos[position].Saldo.ToString();
					aliasFooterCarrusel.Text = "SALDO ACTUAL";

					// The previous handler is removed on every bind, so a recycled holder keeps a single
					// handler, capturing the position it was bound with.
					if (_detalleHandlers.TryGetValue(detalle, out var anterior))
						detalle.Click -= anterior;
					// The lambda captures the list and the position. A tap on the page bound at
					// position 2 runs item 2's command with item 2 as its parameter.
					EventHandler handler = (sender, e) => { prestamos[position].VerDetallePrestamoCommand.ExecuteAsync(prestamos[position]); };
					_detalleHandlers[detalle] = handler;
					detalle.Click += handler;
				}
			}
        }
    }
}
