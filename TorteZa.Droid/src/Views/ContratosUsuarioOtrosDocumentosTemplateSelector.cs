/*
 * Picks row layouts for a RecyclerView that mixes header rows and item rows. Any string is view
 * type 0 and gets the header layout; anything else is type 1 and gets ItemTemplateId.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class ContratosUsuarioOtrosDocumentosTemplateSelector : IMvxTemplateSelector
    {
        public int GetItemViewType(object item)
        {
            if (item is string)
                return 0;
            else
                return 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            // Any view type other than 0, not just 1, falls through to ItemTemplateId.
            if (viewType == 0)
                return Resource.Layout.contratosusuarioscontratadosotrosdocumentos_header;
            else
                return ItemTemplateId;
        }

        /// <summary>
        /// The item layout is settable, so the non-header template can be replaced; it defaults to
        /// the item layout.
        /// </summary>
        public int ItemTemplateId { get; set; } = Resource.Layout.contratosusuarioscontratadosotrosdocumentos_item;
    }
}
