using System;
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
        readonly Dictionary<OperativasDestacadasReordenablesCustomViewHolder, EventHandler> EliminarHandlers = new Dictionary<OperativasDestacadasReordenablesCustomViewHolder, EventHandler>();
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
            // Visibility is set on every bind, so a recycled row shows only the icons
            // for its current item.
            holder.ivAñadir.Visibility = !item.Destacado ? ViewStates.Visible : ViewStates.Gone;
            holder.ivMover.Visibility = item.SeccionDestacados ? ViewStates.Visible : ViewStates.Gone;
            // The previous handler is removed before a new one is added, so rebinding a holder
            // does not stack click handlers.
            if (EliminarHandlers.TryGetValue(holder, out var anterior)) holder.ivEliminar.Click -= anterior;
            EventHandler handler = (sender, e) => AñadirEliminarEnlaceCommand.Execute(item);
            holder.ivEliminar.Click += handler;
            EliminarHandlers[holder] = handler;
        }
    }
}
