/*
 * List adapter for a ListView that shows every row with the simple_list_item_1 layout. It reports
 * one view type, so any recycled row view can serve any position. The template id it is given is
 * ignored.
 */
using Android.Content;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid.Views
{
    public class PlanesPesionesAdapter : MvxAdapter
    {
        public PlanesPesionesAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        public override int GetItemViewType(int position)
        {
            return 0;
        }

        /// <summary>
        /// Agrees with GetItemViewType, which always returns 0, the only valid type when the count
        /// is 1.
        /// </summary>
        public override int ViewTypeCount => 1;

        protected override View GetBindableView(View convertView, object source, ViewGroup parent, int templateId)
        {
            // Replaces whatever templateId the base class passes with simple_list_item_1 for every
            // row.
            return base.GetBindableView(convertView, source, parent, Resource.Layout.simple_list_item_1);
        }
    }
}
