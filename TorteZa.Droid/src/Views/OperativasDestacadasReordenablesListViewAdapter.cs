/*
 * Telerik list adapter for reorderable highlighted-operation rows. It inflates a custom holder for
 * each row and fills in the title and icon. It also shows the add and move icons depending on the
 * item's flags and wires the delete icon to run the add/remove command for that row's item.
 */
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
        /// <summary>
        /// The same list that is passed to the base adapter; positions index directly into it.
        /// </summary>
        List<EnlaceOperacionDestacada> Items;
        MvvmCross.Commands.IMvxAsyncCommand<EnlaceOperacionDestacada> AñadirEliminarEnlaceCommand;
        /// <summary>
        /// Keeps the last click handler attached to each holder so it can be detached when the
        /// holder is rebound.
        /// </summary>
        readonly Dictionary<OperativasDestacadasReordenablesCustomViewHolder, EventHandler> EliminarHandlers = new Dictionary<OperativasDestacadasReordenablesCustomViewHolder, EventHandler>();
        public OperativasDestacadasReordenablesListViewAdapter(List<EnlaceOperacionDestacada> items, MvvmCross.Commands.IMvxAsyncCommand<EnlaceOperacionDestacada> añadirEliminarEnlaceCommand) : base(items)
        {
            Items = items;
            AñadirEliminarEnlaceCommand = añadirEliminarEnlaceCommand;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new OperativasDestacadasReordenablesCustomViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_operaciones_destacadas_reordenable_item, parent, false));
        }

        public override void OnBindListViewHolder(ListViewHolder viewHolder, int position)
        {
            var holder = (OperativasDestacadasReordenablesCustomViewHolder)viewHolder;
            var item = Items.ElementAt(position);
            holder.tvTitulo.Text = item.Titulo;
            holder.ivIcono.ImageSource = item.Icono;
            // Visibility is set on every bind, so a recycled row shows only the icons
            // for its current item.
            holder.ivAñadir.Visibility = !item.Destacado ? ViewStates.Visible : ViewStates.Gone;
            holder.ivMover.Visibility = item.SeccionDestacados ? ViewStates.Visible : ViewStates.Gone;
            // The previous handler is removed before a new one is added, so rebinding a holder
            // does not stack click handlers.
            if (EliminarHandlers.TryGetValue(holder, out var anterior)) holder.ivEliminar.Click -= anterior;
            // The lambda captures the item of this bind, so a recycled holder runs the command for
            // its current item. The async command is started but not awaited.
            EventHandler handler = (sender, e) => AñadirEliminarEnlaceCommand.Execute(item);
            holder.ivEliminar.Click += handler;
            EliminarHandlers[holder] = handler;
        }
    }
}
