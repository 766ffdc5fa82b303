/*
 * Chooses row layouts for the highlighted-operations list. HeaderOperativasGroup items get view
 * type 0 and the header layout, and every other item gets type 1 and ItemTemplateId.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class EditarOperacionesDestacadasSelector : IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; } = Resource.Layout.view_operaciones_destacadas_list_item;

        public int GetItemViewType(object item)
        {
            // Only the runtime type is checked, so a null item falls through to the normal item
            // type.
            if (item is HeaderOperativasGroup headerGroup)
                return 0;

            return 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            switch (viewType)
            {
                case 0:
                    {
                        return Resource.Layout.view_headers_list_item;
                    }
                // Every view type other than 0 maps to ItemTemplateId, which can be replaced
                // through its setter.
                default:
                    {
                        return ItemTemplateId;
                    }
            }
        }
    }
}
