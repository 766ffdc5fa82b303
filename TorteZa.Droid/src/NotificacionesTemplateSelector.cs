/*
 * Maps string items to a cell_title_dark_grey row as view type 0, and all other items to view type
 * 1. Type 1 uses ItemTemplateId, which defaults to cell_timeline_view_title and can be reassigned
 * by the caller.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid
{
    public class NotificacionesTemplateSelector : IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; } = Resource.Layout.cell_timeline_view_title;

        public int GetItemViewType(object item)
        {
            if (item is string) return 0;
            return 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            if (viewType == 0)
                return Resource.Layout.cell_title_dark_grey;
            return ItemTemplateId;
        }
    }
}
