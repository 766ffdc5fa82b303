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

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = new ProductosReordenablesCustomViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_productos_reordenable_item, parent, false));
            holder.ivEditar.Click += (sender, e) => EditarAliasCommand.Execute(Items[holder.AdapterPosition]);
            return holder;
        }

        public override void OnBindListViewHolder(ListViewHolder viewHolder, int position)
        {
            var holder = (ProductosReordenablesCustomViewHolder)viewHolder;
            var item = Items[position];
            holder.tvProducto.Text = item.Nombre;
            holder.tvNumero.Text = item.Numero;
        }
    }
}
