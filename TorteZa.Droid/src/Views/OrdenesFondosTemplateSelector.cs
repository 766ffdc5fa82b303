/*
 * Picks layouts for a fund orders MvxRecyclerView. A string item is view type 0 shown with the
 * text layout; any other item is view type 1 shown with ItemTemplateId, which defaults to the same
 * item_orden_fondo layout that OrdenesFondosAdapter uses.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class OrdenesFondosTemplateSelector : IMvxTemplateSelector
    {
        public int GetItemViewType(object item)
        {
            if (item is string)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        public int GetItemLayoutId(int viewType)
        {
            if (viewType == 0)
            {
                return Resource.Layout.tipo_texto;
            }
            return ItemTemplateId;
        }

        public int ItemTemplateId { get; set; } = Resource.Layout.item_orden_fondo;

    }
}
