/*
 * Supplies pages for a leasing and renting carousel, inflating lr_pager_adapter for every position
 * and filling alias, number and balance from the bound view model. All items share one view type.
 * OnCreateViewHolder gives each holder its own binding context and inflates through
 * InflateViewForHolder. OnBindViewHolder reads LeasingRentingCarrusel from the adapter's data
 * context, while ItemCount comes from ItemsSource, so the same position indexes both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.LeasingRenting.Parcial;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views.Main.Productos.LeasingRenting.Adapters
{
    public class LeasingRentingPagerRecyclerAdapter : MvxRecyclerAdapter
    {
        private readonly Context _context;
		private readonly LayoutInflater inflater;

        public LeasingRentingPagerRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
		{
			_context = context;
			inflater = LayoutInflater.From(_context);
		}

        public override int GetItemViewType(int position)
		{
			return Resource.Layout.lr_pager_adapter;
		}

        public override int ItemCount => ItemsSource.Count();

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // A fresh binding context per holder, sharing the adapter's layout inflater holder and
            // starting with no data context of its own.
            var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder, null);
            return new MvxRecyclerViewHolder(InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
        }

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            int res = Resource.Layout.lr_pager_adapter;
			return inflater.Inflate(res, parent, false);
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            var productoAlias = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvAlias);
			var producto = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvProductoNombre);
			var productoPrecio = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvProductoPrecio);

			// Nothing is written when the data context is missing, of another type, or the
			// carousel list is empty. A recycled holder then keeps whatever text it last showed.
			if (BindingContext.DataContext != null && BindingContext.DataContext is LeasingRentingViewModel)
			{
				IList<LeasingRentingItemViewModel> leasings = ((LeasingRentingViewModel)BindingContext.DataContext).LeasingRentingCarrusel;
				
				if (leasings.Count() > 0)
				{
					productoAlias.Text = leasings[position].Alias;
					producto.Text = leasings[position].Numero;
					productoPrecio.Text = leasings[position].Saldo.ToString();
				}
			}
        }
    }
}
