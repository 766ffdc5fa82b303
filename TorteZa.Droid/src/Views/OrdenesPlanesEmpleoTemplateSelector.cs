/*
 * Picks row layouts for a list that mixes header strings with order items. A string gives view
 * type 0, which uses the list_header_movimientos_ple header layout. Any other item gives type 1,
 * which uses ItemTemplateId.
 */
using Android.Views;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class OrdenesPlanesEmpleoTemplateSelector : IMvxTemplateSelector
    {
        public int GetItemViewType(object item)
        {
            // Example: a title string becomes a header row, and an order object becomes an item
            // row.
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
                return Resource.Layout.list_header_movimientos_ple;
            }
            return this.ItemTemplateId;
        }

        /// <summary>
        /// Default row layout for non-string items; it can be replaced through the setter.
        /// </summary>
        public int ItemTemplateId { get; set; } = Resource.Layout.list_item_ordenes_pl_empleo;
    }
}
