/*
 * Picks row layouts for a list that mixes header strings with order items. A string gives view
 * type 0 and a fixed numeric layout id, and any other item gives type 1 and ItemTemplateId.
 */
using Android.Views;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class OrdenesPlanesPensionesTemplateSelector : IMvxTemplateSelector
    {
        public int GetItemViewType(object item)
        {
            // Any string counts as a header, whatever its content.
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
                return 2131560495;
            }
            return this.ItemTemplateId;
        }

        /// <summary>
        /// Default row layout for non-string items; it can be changed through the setter.
        /// </summary>
        public int ItemTemplateId { get; set; } = Resource.Layout.list_item_ordenes_pp;
    }
}
