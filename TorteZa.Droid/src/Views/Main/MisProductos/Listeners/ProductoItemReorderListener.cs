/*
 * Tracks one drag-to-reorder gesture from a Telerik list and reports a real move to the supplied
 * callback. OnReorderStarted sets both positions, OnReorderItem moves only the end position to the
 * latest toIndex, and OnReorderFinished compares the two.
 */
using Android.Views;
using Com.Telerik.Widget.List;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid.Views.Main.MisProductos.Listeners
{
    public class ProductoItemReorderListener : Java.Lang.Object, Com.Telerik.Widget.List.ItemReorderBehavior.IItemReorderListener
    {
        private MvxFrameControl ParentView;
        private Func<string, int, int, Task> MoveMethod;
        private int initialPosition;
        private int finalPosition;

        public ProductoItemReorderListener(MvxFrameControl parentView,  Func<string, int, int, Task> moveMethod)
        {
            this.ParentView = parentView;
            this.MoveMethod = moveMethod;
        }

        public void OnReorderFinished()
        {
            // Equal positions mean the item was dropped where it began, for example started at 3
            // and finished at 3, so no move is reported.
            if (this.initialPosition != this.finalPosition)
            {
                var tituloProducto = this.ParentView.FindViewById<CustomTextView>(Resource.Id.tvCategoriaNombre).Text;

                MoveMethod(tituloProducto, this.initialPosition, this.finalPosition);
            }
        }

        public void OnReorderItem(int fromIndex, int toIndex)
        {
            this.finalPosition = toIndex;
        }

        public void OnReorderStarted(int position)
        {

            this.initialPosition = position;
            this.finalPosition = position;
        }
    }
}
