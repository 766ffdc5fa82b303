/*
 * Picks row layouts for a list that mixes header strings with data items. A string gives view type
 * 0, which uses a fixed numeric layout id, and anything else gives type 1, which uses
 * ItemTemplateId.
 */
using Android.Views;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class MovimientosPlanesPensionesTemplateSelector : IMvxTemplateSelector
    {
        public int GetItemViewType(object item)
        {
            // Any string, including an empty one, is treated as a header.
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
                return 2131560116;
            }
            return this.ItemTemplateId;
        }

        /// <summary>
        /// Layout for non-string rows; it can be replaced through the setter.
        /// </summary>
        public int ItemTemplateId { get; set; } = Resource.Layout.list_item_movimientos_pp;
    }
}
