/*
 * Binds a list of sections, each row holding its own nested product recycler. For each row,
 * OnBindViewHolder reads the section at that position from the bound view model's Secciones. It
 * puts the section title in the row's text view and hands the products to
 * SetUpBindableGridProductos. That method gives the nested list a one-column grid, the product
 * item layout and the click command passed to the constructor. The same command therefore handles
 * product clicks in every section.
 */
using Android.Content;
using Android.Graphics;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using TorteZa.Droid.CustomViews;
using MvvmCross.Commands;
using MvvmCross.Core;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Views;
using MvvmCross.ViewModels;
using System.Windows.Input;
using System.Collections.Generic;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    public class ContratarProductosMvxRecyclerAdapter : MvxRecyclerAdapter
    {
        ICommand mCommand;

        public ContratarProductosMvxRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext, ICommand command) : base(bindingContext)
        {
            mCommand = command;
        }

        public override global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(global::Android.Views.ViewGroup parent, int viewType)
        {
            MvxRecyclerView rvSecciones = parent.FindViewById<MvxRecyclerView>(Resource.Id.rvSecciones);
            return base.OnCreateViewHolder(parent, viewType);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var rvProductos = holder.ItemView.FindViewById<MvxRecyclerView>(Resource.Id.rvProductos);
            var tvSeccion = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvSeccion);

            // Rows are filled only when the binding context holds the products view model;
            // otherwise the row's views are left untouched.
            if (BindingContext.DataContext is ContratarProductosViewModel viewModel)
            {
                var listViewModels = viewModel.Secciones;

                // The position indexes Secciones directly, so with 3 sections only positions 0 to
                // 2 are valid.
                List<ContratarProductoItemViewModel> productos = listViewModels[position].Productos;

                tvSeccion.Text = listViewModels[position].Title;

                SetUpBindableGridProductos(productos, rvProductos);
            }
        }

        protected void SetUpBindableGridProductos(List<ContratarProductoItemViewModel> productos, MvxRecyclerView rvProductos)
        {
            // A null product list is swapped for an empty one, so the nested recycler gets an
            // empty source for that section.
            if (productos == null)
            {
                productos = new List<ContratarProductoItemViewModel>();
            }

            // A span count of 1 lays the products out in a single column.
            var layoutManager = new GridLayoutManager(rvProductos.Context, 1);

            rvProductos.SetLayoutManager(layoutManager);

            rvProductos.ItemTemplateId = Resource.Layout.item_contratar_productos;
            rvProductos.ItemsSource = productos;
            // Each nested list gets the command given to the constructor, so clicks in every
            // section reach the same handler.
            rvProductos.ItemClick = mCommand;
        }
    }
}
