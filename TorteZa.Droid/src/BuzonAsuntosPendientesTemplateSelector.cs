/*
 * Chooses a RecyclerView row layout for each item. A string becomes view type 0, which uses a
 * fixed layout id; any other item becomes type 1, which uses the settable ItemTemplateId.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid
{
    public class BuzonAsuntosPendientesTemplateSelector : IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; } = 2131558988;

        public int GetItemViewType(object item)
        {
            if (item is string) return 0;
            return 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            if (viewType == 0)
                return 2131558987;
            return ItemTemplateId;
        }
    }
}
