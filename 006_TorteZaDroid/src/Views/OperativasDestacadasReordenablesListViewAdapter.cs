using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Telerik.Widget.List;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    public class OperativasDestacadasReordenablesListViewAdapter : ListViewAdapter
    {
        List<EnlaceOperacionDestacada> Items;
        MvvmCross.Commands.IMvxAsyncCommand<EnlaceOperacionDestacada> AñadirEliminarEnlaceCommand;
        public OperativasDestacadasReordenablesListViewAdapter(List<EnlaceOperacionDestacada> items, MvvmCross.Commands.IMvxAsyncCommand<EnlaceOperacionDestacada> añadirEliminarEnlaceCommand) : base(items)
        {
            Items = items;
            AñadirEliminarEnlaceCommand = añadirEliminarEnlaceCommand;
        }

        /// <summary>
        /// Every row uses the same reorderable item layout, whatever its view type.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup p0, int p1)
        {
            return new OperativasDestacadasReordenablesCustomViewHolder(LayoutInflater.From(p0.Context).Inflate(Resource.Layout.view_operaciones_destacadas_reordenable_item, p0, false));
        }

        public override void OnBindListViewHolder(ListViewHolder p0, int p1)
        {
            var holder = (OperativasDestacadasReordenablesCustomViewHolder)p0;
            var item = Items.ElementAt(p1);
            holder.tvTitulo.Text = item.Titulo;
            holder.ivIcono.ImageSource = item.Icono;
            // Views are made visible here but never hidden again, so a recycled row can keep icons
            // shown for an earlier item.
            if (!item.Destacado) holder.ivAñadir.Visibility = ViewStates.Visible;
            if (item.SeccionDestacados) holder.ivMover.Visibility = ViewStates.Visible;
            // A handler is added on each bind and never removed, so rebinding a holder stacks
            // click handlers.
            holder.ivEliminar.Click += (sender, e) => AñadirEliminarEnlaceCommand.Execute(item);
        }
    }
}
