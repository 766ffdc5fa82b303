/*
 * Chooses layouts for the correspondence recycler's flattened list. String entries become header
 * rows, and all other entries use the configurable item layout.
 */
using Android.Runtime;
using Android.Views;
using Google.Android.Material.CheckBox;
using Google.Android.Material.ProgressIndicator;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using Fragment = AndroidX.Fragment.App.Fragment;
using Android;
using Android.Text;
using AndroidX.Core.Text;
using Google.Android.Material.Card;
using TorteZa.Droid.CustomViews;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace TorteZa.Droid.Views
{
    public class CorrespondenciaTemplateSelector : IMvxTemplateSelector
    {
        /// <summary>
        /// Settable, so the item layout can be swapped. Headers still always use
        /// item_correspondencia_header.
        /// </summary>
        public int ItemTemplateId { get; set; } = Resource.Layout.item_correspondencia;

        /// <summary>
        /// The type test is the only rule: any string, whatever its text, is a header, and a null
        /// item is treated as a normal item.
        /// </summary>
        public int GetItemViewType(object item)
        {
            if (item is string)
            {
                return 0;
            }
            return 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            // Only type 0 maps to the header. Every other view type, not just 1, falls back to
            // ItemTemplateId.
            if(viewType == 0)
            {
                return Resource.Layout.item_correspondencia_header;
            }

            return ItemTemplateId;
        }
    }
}
