/*
 * Picks row layouts for a list that mixes header strings with data items. A string item gets view
 * type 0, which maps to list_header_movimientos_ple. Any other item gets type 1, which maps to
 * ItemTemplateId.
 */
using Android.Views;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class MovimientosPlanesEmpleoTemplateSelector : IMvxTemplateSelector
    {
        public int GetItemViewType(object item)
        {
            // Example: a section title string gives 0 and a header row; a movement object gives 1
            // and the item template.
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
        /// Settable so the list can use another item layout; the header layout stays fixed.
        /// </summary>
        public int ItemTemplateId { get; set; } = Resource.Layout.list_item_movimientos_ple;
    }
}
