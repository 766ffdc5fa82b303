/*
 * Shows every item of a pending operations list with the operacion_pendiente layout, whatever
 * templateId the base adapter supplies. It reports a single view type, so all rows share one pool
 * of recycled views.
 */
using Android.Content;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid.Views
{
    public class OperacionesPendientesAdapter : MvxAdapter
    {
        public OperacionesPendientesAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }

        public override int GetItemViewType(int position)
        {
            return 0;
        }

        public override int ViewTypeCount
        {
            get { return 1; }
        }

        protected override View GetBindableView(View convertView, object source, ViewGroup parent, int templateId)
        {
            return base.GetBindableView(convertView, source, parent, Resource.Layout.operacion_pendiente);
        }
    }
}
