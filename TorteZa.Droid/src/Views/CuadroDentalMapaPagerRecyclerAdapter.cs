/*
 * Adapts a view model's map markers to a pager of cards, each inflated from
 * pager_cuadromedico_detalle. The item count comes from ItemsSource, but OnBindViewHolder fills
 * each card's title, description and province from the Markers list of the bound
 * CuadroDentalMapaResultadoViewModel, indexed by position. A tap on a card looks up the marker by
 * the position stored in the card's tag and runs that marker's VerDetalleMarkerCommand.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.ViewPager.Widget;

using TorteZa.Core.ViewModels;

using Microsoft.Maui;

using MvvmCross.Base;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Presenters.Attributes;

using AndroidX.RecyclerView.Widget;

namespace TorteZa.Droid.Views
{
    public class CuadroDentalMapaPagerRecyclerAdapter : MvxRecyclerAdapter
    {
        Context _context;
        /// <summary>
        /// Created once from the constructor's context and reused for every holder.
        /// </summary>
        LayoutInflater inflater;
        public CuadroDentalMapaPagerRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
            inflater = LayoutInflater.From(_context);
        }

        public override int GetItemViewType(int position)
        {
            // There is a single view type, and its value is the layout id itself.
            return Resource.Layout.pager_cuadromedico_detalle;
        }

        /// <summary>
        /// Enumerates ItemsSource on each call; because binding indexes Markers, both must have the
        /// same number of items, or markers[position] goes out of range.
        /// </summary>
        public override int ItemCount => ItemsSource.Count();

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets its own binding context, sharing the adapter's layout inflater
            // holder.
            var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            return new MvxRecyclerViewHolder(InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
        }

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            int layout = Resource.Layout.pager_cuadromedico_detalle;
            // attachToRoot is false because the RecyclerView adds the view itself.
            return inflater.Inflate(layout, parent, false);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var linearLayout = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.Id_LinearLayout_MarkerPager);
            var tvProvincia = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.Id_Mapa_marker_Provincia);
            var tvCentroMedico = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.Id_Mapa_marker_Descripcion);
            var tvNombreCentroMedico = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.Id_Mapa_marker_Titulo);

            // When the data context is any other type, the card keeps whatever text it was
            // inflated or recycled with.
            if (BindingContext.DataContext != null && BindingContext.DataContext is CuadroDentalMapaResultadoViewModel)
            {
                var markers = ((CuadroDentalMapaResultadoViewModel)BindingContext.DataContext).Markers;
                // An empty Markers list leaves the card's text and click handler unchanged.
                if (markers.Count() > 0)
                {
                    tvNombreCentroMedico.Text = markers[position].Titulo;
                    tvCentroMedico.Text = markers[position].Descripcion;
                    tvProvincia.Text = markers[position].CPProvincia;
                    // One shared handler is attached per page; the bound position is kept in the view's tag.
                    linearLayout.Tag = position;
                    // Removing before adding keeps a recycled card from firing the handler twice.
                    linearLayout.Click -= OnMarkerPagerClick;
                    linearLayout.Click += OnMarkerPagerClick;
                }
            }
        }

        private void OnMarkerPagerClick(object sender, EventArgs e)
        {
            if (!(BindingContext.DataContext is CuadroDentalMapaResultadoViewModel viewModel))
                return;
            var markers = viewModel.Markers;
            // Reads back the position that OnBindViewHolder stored in the tag.
            var position = (int)((View)sender).Tag;
            // The marker passes itself as the command parameter.
            var test = markers[position].VerDetalleMarkerCommand.ExecuteAsync(markers[position]);
        }
    }
}
