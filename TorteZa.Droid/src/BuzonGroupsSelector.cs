/*
 * Splits list items into two view types for the RecyclerView. Strings map to type 0 and a fixed
 * layout id; everything else maps to type 1 and ItemTemplateId.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid
{
    public class BuzonGroupsSelector : IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; } = 2131558998;

        public int GetItemViewType(object item)
        {
            if (item is string) return 0;
            return 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            if (viewType == 0)
                return 2131558997;
            return ItemTemplateId;
        }
    }
}
