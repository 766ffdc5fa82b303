/*
 * List adapter for a ListView that shows every row with the simple_list_item_one layout. It
 * reports one view type so that any recycled row view can be reused for any position. It ignores
 * the template id it is given.
 */
using Android.Content;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid.Views
{
    public class OrdenesPensionesAdapter : MvxAdapter
    {
        public OrdenesPensionesAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        public override int GetItemViewType(int position)
        {
            return 0;
        }

        /// <summary>
        /// Must agree with GetItemViewType, which only returns 0, the one valid type for a count of
        /// 1.
        /// </summary>
        public override int ViewTypeCount => 1;

        protected override View GetBindableView(View convertView, object source, ViewGroup parent, int templateId)
        {
            // Whatever templateId the base class passes, rows use simple_list_item_one.
            return base.GetBindableView(convertView, source, parent, Resource.Layout.simple_list_item_one);
        }
    }
}
