/*
 * Looks up a reorderable row's icon, title, and remove, add and move image views once when the
 * holder is built, so a reused row can be rebound without repeated lookups.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Telerik.Widget.List;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Derives from the Telerik list's view holder, so it fits the list adapters of that widget
    /// library.
    /// </summary>
    public class OperativasDestacadasReordenablesCustomViewHolder : ListViewHolder
    {
        public CustomImageView ivIcono;
        public CustomTextView tvTitulo;
        public CustomImageView ivEliminar;
        public CustomImageView ivAñadir;
        public CustomImageView ivMover;

        public OperativasDestacadasReordenablesCustomViewHolder(View itemView) : base(itemView) {

            ivIcono = itemView.FindViewById<CustomImageView>(Resource.Id.ivIcono);
            tvTitulo = itemView.FindViewById<CustomTextView>(Resource.Id.tvTitulo);
            ivEliminar = itemView.FindViewById<CustomImageView>(Resource.Id.ivEliminar);
            ivAñadir = itemView.FindViewById<CustomImageView>(Resource.Id.ivAñadir);
            ivMover = itemView.FindViewById<CustomImageView>(Resource.Id.ivMover);
        }
    }
}
