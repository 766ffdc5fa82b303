using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Same rule as the grouping selector: strings are headers (type 0), everything else is a
    /// movement row.
    /// </summary>
    public class AplazarMovimientosTemplateSelector : IMvxTemplateSelector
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

        /// <summary>
        /// Only type 0 gets the fixed header layout. Every other type uses ItemTemplateId.
        /// </summary>
        public int GetItemLayoutId(int viewType)
        {
            if (viewType == 0)
            {
                return 2131558579;
            }
            else
            {
                return ItemTemplateId;
            }
        }

        public int ItemTemplateId { get; set; } = 2131558580;
    }
}
