/*
 * Chooses between a header layout and an item layout for the card movement list.
 */
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class MovimientosTarjetaTemplateSelector : IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; } = Resource.Layout.movimientos_item;

        public int GetItemViewType(object item)
        {
            // An item of type MovimientoTarjetaHeader gets view type 0 and the header layout.
            // Anything else gets type 1 and ItemTemplateId.
            return item is MovimientoTarjetaHeader ? 0 : 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            return viewType == 0 ? Resource.Layout.movimientos_item_header : ItemTemplateId;
        }
    }
}
