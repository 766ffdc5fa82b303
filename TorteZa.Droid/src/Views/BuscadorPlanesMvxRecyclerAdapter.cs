/*
 * Fills each row of the plan search results by hand. On bind it takes the plan at the row position
 * from the host's BuscadorPlanesViewModel.ListadoPlanes. It writes the plan's name, type, profile,
 * market, market type and net asset value text into the row's custom views. Creating view holders
 * is left to the base MvxRecyclerAdapter. When the data context is some other view model, binding
 * sets nothing, so a recycled row keeps the text it last showed.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    /*
     * Adapter para recycler del resultado del buscador
     */
    public class BuscadorPlanesMvxRecyclerAdapter : MvxRecyclerAdapter
    {
        public Context _context;

        public BuscadorPlanesMvxRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var nuevo = base.OnCreateViewHolder(parent, viewType);
            return nuevo;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Every lookup searches the row's own ItemView, so each id must exist in the item
            // layout. A missing id returns null, and the matching assignment below then throws.
            var rvDetalles = holder.ItemView.FindViewById<MvxRecyclerView>(Resource.Id.rv_expanded_recycler);

            var plan_name = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.plan_name);
            var mp_container = holder.ItemView.FindViewById<CustomImageView>(Resource.Id.img_mark_as_favourite);
            var ret_title = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.plan_returns_title);

            var plan_type = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.plan_type);
            var plan_profile = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.plan_profile);

            var plan_market = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.plan_market);
            var plan_market_type = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.plan_market_type);
            var plan_vl = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.plan_vl);
            var tvMarcarComoFavorito = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvMarcarComoFavorito);

            // The view model comes from the binding context shared with the host screen, not from
            // the row's item. If the cast fails, the whole block is skipped.
            var dataContext = this.BindingContext.DataContext as BuscadorPlanesViewModel;
            if (dataContext != null)
            {
                var planes = dataContext.ListadoPlanes;

                // The position indexes ListadoPlanes directly, so the list must hold at least as
                // many plans as the adapter shows rows. For example, position 3 needs four plans.
                plan_name.Text = planes[position].Nombre;
                // The returns heading is a fixed literal, the same on every row.
                ret_title.Text = "RENTABILIDAD";
                mp_container.Click += (sender, e) =>
                {
                    return;
                };
                plan_type.Text = planes[position].TipoStr;
                plan_profile.Text = planes[position].TipoPlan;
                plan_market.Text = planes[position].MercadoStr;
                plan_market_type.Text = planes[position].MercadoFinanciero;
                plan_vl.Text = planes[position].ValorLiquidativoStr;
            
                // RentabilidadTramos may be null. It is handed on together with the nested
                // recycler found at the top of this method.
                var rentabilidad_tramos = planes[position].RentabilidadTramos;
                SetUpBindableDetalles(rentabilidad_tramos, rvDetalles);
            }
        }

        /// <summary>
        /// A null list is swapped for an empty one. The swap only changes the parameter, so the
        /// plan's own property stays null.
        /// </summary>
        protected void SetUpBindableDetalles(List<EjerciciosResponseDto> rentabilidadTramos, MvxRecyclerView rvDetalles)
        {
            if (rentabilidadTramos == null)
            {
                rentabilidadTramos = new List<EjerciciosResponseDto>();
            }
        }
    }
}
