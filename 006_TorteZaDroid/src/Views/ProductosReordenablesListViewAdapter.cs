using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Com.Telerik.Widget.List;
using MvvmCross.Commands;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The products of one category on the reorder screen, written from that screen as the featured
    /// operations' reorder adapter is: each row shows the product's name and number, and its edit
    /// icon runs the alias edit command with the product of its row.
    /// </summary>
    public class ProductosReordenablesListViewAdapter : ListViewAdapter
    {
        List<ProductoReordenableItemViewModel> Items;
        IMvxAsyncCommand<ProductoReordenableItemViewModel> EditarAliasCommand;

        public ProductosReordenablesListViewAdapter(List<ProductoReordenableItemViewModel> items, IMvxAsyncCommand<ProductoReordenableItemViewModel> editarAliasCommand) : base(items)
        {
            Items = items;
            EditarAliasCommand = editarAliasCommand;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup p0, int p1)
        {
            var holder = new ProductosReordenablesCustomViewHolder(LayoutInflater.From(p0.Context).Inflate(Resource.Layout.view_productos_reordenable_item, p0, false));
            holder.ivEditar.Click += (sender, e) => EditarAliasCommand.Execute(Items[holder.AdapterPosition]);
            return holder;
        }

        public override void OnBindListViewHolder(ListViewHolder p0, int p1)
        {
            var holder = (ProductosReordenablesCustomViewHolder)p0;
            var item = Items[p1];
            holder.tvProducto.Text = item.Nombre;
            holder.tvNumero.Text = item.Numero;
        }
    }
}
