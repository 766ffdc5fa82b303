/*
 * Picks a recycler row layout per item: strings get the contract group header layout and every
 * other item gets the settable item template.
 */
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class ContratoGroupsSelector : IMvxTemplateSelector
    {
        public int GetItemViewType(object item)
        {
            // A null item is not a string, so it gets view type 1 and the item template.
            if (item is string)
                return 0;
            return 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            if (viewType == 0)
                return Resource.Layout.item_seleccion_contrato_header;
            return ItemTemplateId;
        }

        public int ItemTemplateId { get; set; } = Resource.Layout.item_seleccion_contrato;
    }
}
