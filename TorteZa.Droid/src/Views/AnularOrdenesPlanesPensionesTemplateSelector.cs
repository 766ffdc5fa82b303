/*
 * Chooses a row layout for each item in an MvvmCross recycler list. String items get the header
 * layout, and every other item gets the settable ItemTemplateId.
 */
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class AnularOrdenesPlanesPensionesTemplateSelector : IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; } = Resource.Layout.anular_ordenes_planes_pensiones_item_form;

        public int GetItemViewType(object item)
        {
            // String items are view type 0. Any other object, including null, is type 1, which
            // GetItemLayoutId maps to ItemTemplateId.
            if(item is string)
                return 0;
            return 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            if (viewType == 0)
            {
                return Resource.Layout.delegates_header_layout;
            }
            return ItemTemplateId;
        }
    }
}
