/*
 * Picks row layouts for a RecyclerView whose items are mixed. A string item gets view type 0 and a
 * fixed layout. Any other item gets view type 1 and whatever layout ItemTemplateId currently
 * holds.
 */
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class AgruparMovimientosAplazablesTemplateSelector : IMvxTemplateSelector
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
                return 2131558571;
            }
            else
            {
                // Every view type other than 0 falls through to the settable ItemTemplateId.
                return ItemTemplateId;
            }
        }

        public int ItemTemplateId { get; set; } = 2131558570;
    }
}
