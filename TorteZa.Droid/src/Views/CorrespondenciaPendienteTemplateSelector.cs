/*
 * Picks recycler row layouts for a flattened list in which strings are header rows and every other
 * entry is an item row using ItemTemplateId.
 */
using Android.Runtime;
using Google.Android.Material.CheckBox;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class CorrespondenciaPendienteTemplateSelector : IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; } = Resource.Layout.item_pendiente;

        public int GetItemViewType(object item)
        {
            // Strings get view type 0, the header. Any other object gets 1, and so does a null
            // item, because null is not a string.
            if (item is string)
            {
                return 0;
            }
            return 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            if (viewType == 0)
            {
                return Resource.Layout.item_correspondencia_header;
            }

            return ItemTemplateId;
        }
    }
}
