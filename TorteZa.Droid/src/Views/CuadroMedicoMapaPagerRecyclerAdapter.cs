/*
 * Feeds the map results pager: every row inflates the same item layout and shows the title,
 * description and postal-code/province of one marker. The row text comes from the Markers list of
 * the CuadroMedicoMapaResultadoViewModel set as the binding data context, indexed by row position.
 * ItemCount, however, is taken from ItemsSource. A dictionary keyed by row view keeps each row's
 * click handler, so the old handler is removed before a new one is attached. A click runs that
 * marker's VerDetalleMarkerCommand.
 */
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using Java.Lang;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
	public class CuadroMedicoMapaPagerRecyclerAdapter : MvxRecyclerAdapter
	{
		private readonly Context _context;
		private readonly LayoutInflater inflater;
		/// <summary>
		/// Keyed by each row's root layout. Holds the handler currently attached to that view so
		/// the next bind can detach it.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<View, System.EventHandler> _clickHandlers = new System.Collections.Generic.Dictionary<View, System.EventHandler>();

		public CuadroMedicoMapaPagerRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext)
			: base(bindingContext)
		{
			_context = context;
			inflater = LayoutInflater.From(_context);
		}

		/// <summary>
		/// There is only one view type, so the layout id also serves as the type id.
		/// </summary>
		public override int GetItemViewType(int position)
		{
			return Resource.Layout.item_mapa_pager;
		}

		public override int ItemCount => ItemsSource.Count();

		public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			// Each holder gets its own binding context, built on the parent's context and the
			// shared inflater holder.
			var context = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
			return new MvxRecyclerViewHolder(InflateViewForHolder(parent, viewType, context), context);
		}

		protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
		{
			var resourceId = Resource.Layout.item_mapa_pager;
			return inflater.Inflate(resourceId, parent, false);
		}

		public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
		{
			var root = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.llMarkerCuadro);
			var lblTitulo = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.pagerLorem);
			var lblDesc = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.pagerSitAmet);
			var lblCp = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.pagerAmet);

			if(BindingContext.DataContext != null && BindingContext.DataContext is CuadroMedicoMapaResultadoViewModel data)
			{
				var markers = data.Markers;
				// When Markers is empty, the row keeps whatever text it already had.
				if(markers.Count() > 0)
				{
					lblTitulo.Text = markers[position].Titulo;
					lblDesc.Text = markers[position].Descripcion;
					lblCp.Text = markers[position].CPProvincia;

					// The handler is added on every bind, replacing the one a recycled row kept
					// from its earlier bind.
					if(_clickHandlers.TryGetValue(root, out var previous))
						root.Click -= previous;
					// The lambda captures this bind's position and markers list. It passes that
					// marker to its own VerDetalleMarkerCommand without awaiting it.
					System.EventHandler handler = (object sender, System.EventArgs e) =>
					{
						markers[position].VerDetalleMarkerCommand.ExecuteAsync(markers[position]);
					};
					_clickHandlers[root] = handler;
					root.Click += handler;
				}
			}
		}
	}
}
