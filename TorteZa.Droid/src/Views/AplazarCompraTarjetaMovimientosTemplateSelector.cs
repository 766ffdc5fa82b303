/*
 * Chooses between a header layout and an item layout for the deferred-purchase card movement list.
 */
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class AplazarCompraTarjetaMovimientosTemplateSelector : IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; } = Resource.Layout.aplazar_compra_tarjeta_movimientos_item;

        public int GetItemViewType(object item)
        {
            // Any string item is treated as a header with view type 0. Every other object gets
            // view type 1 and uses ItemTemplateId.
            return item is string ? 0 : 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            return viewType == 0 ? Resource.Layout.aplazar_compra_tarjeta_movimientos_item_header : ItemTemplateId;
        }
    }
}
