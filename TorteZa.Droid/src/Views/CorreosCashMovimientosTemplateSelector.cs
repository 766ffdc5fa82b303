/*
 * Picks RecyclerView row layouts for a list that mixes string entries with other items. Strings
 * get the day-row layout, and everything else gets ItemTemplateId.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class CorreosCashMovimientosTemplateSelector : IMvxTemplateSelector
    {
        public int GetItemViewType(object item)
        {
            // Example: a string gives 0, while any other object gives 1. Null also gives 1,
            // because null is not a string.
            return (item is string s) ? 0 : 1;
        }

        public int GetItemLayoutId(int viewType) => viewType switch
        {
            0 => Resource.Layout.CorreosCash_itemMovimientosDia,
            _ => ItemTemplateId
        };

        /// <summary>
        /// Settable default template, used for every view type other than 0.
        /// </summary>
        public int ItemTemplateId { get; set; } = Resource.Layout.CorreosCash_itemMovimientos;
    }
}
