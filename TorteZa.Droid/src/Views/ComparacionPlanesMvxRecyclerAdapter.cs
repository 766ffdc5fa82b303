/*
 * Binds each row of the plan comparer. On bind it takes the entry at the row position from
 * ComparadorPlanesViewModel.ResultadosComparacion and shows its Title. It hands the entry's Data,
 * cast to a list of detail items, to a recycler nested inside the row. That nested recycler gets
 * its template and items source again on every bind, so a recycled row always shows the current
 * entry's details.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    /*
     * Adapter para el recycler de comparador de planes de la pantalla de editar parametros
     */
    public class ComparacionPlanesMvxRecyclerAdapter : MvxRecyclerAdapter
    {
        public Context _context;

        public ComparacionPlanesMvxRecyclerAdapter(Context context, IMvxAndroidBindingContext
                                                   bindingContext) : base(bindingContext)
        {
            _context = context;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var rvDetalles = parent.FindViewById<MvxRecyclerView>(Resource.Id.rvComparacionPlanes);
            return base.OnCreateViewHolder(parent, viewType);
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var rvDetalles = holder.ItemView.FindViewById<MvxRecyclerView>(Resource.Id.rv_expanded_recycler);
            var planTitleText = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvTitulo);

            var dataContext = this.BindingContext.DataContext as ComparadorPlanesViewModel;
            if (dataContext != null)
            {
                var listaComparaciones = dataContext.ResultadosComparacion;
                // This is a direct cast, so a non-null Data of another type throws
                // InvalidCastException. A null Data casts to null and is handled in
                // SetUpBindableDetalles.
                var listaDetalles = (List<ComparadorBuscadorPlanesDetalleItem>)listaComparaciones[position].Data;

                planTitleText.Text = listaComparaciones[position].Title;
                SetUpBindableDetalles(listaDetalles, rvDetalles);
            }
        }

        /// <summary>
        /// A null list becomes an empty one, so the nested recycler is cleared instead of keeping
        /// details from the entry this holder showed before.
        /// </summary>
        protected void SetUpBindableDetalles(List<ComparadorBuscadorPlanesDetalleItem> detalles, MvxRecyclerView rvDetalles)
        {
            if (detalles == null)
            {
                detalles = new List<ComparadorBuscadorPlanesDetalleItem>();
            }

            rvDetalles.ItemTemplateId = Resource.Layout.comparador_planes_detalle_control_item;
            rvDetalles.ItemsSource = detalles;
        }
    }
}
