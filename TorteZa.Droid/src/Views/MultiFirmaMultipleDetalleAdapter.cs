using Android.Content;
using Android.Views;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The operations chosen for signing on the multiple signature detail, written from that screen:
    /// one row per operation it hands over, bound to its operation.
    /// </summary>
    public class MultiFirmaMultipleDetalleAdapter : MvxRecyclerAdapter
    {
        public MultiFirmaMultipleDetalleAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(bindingContext)
        {
        }

        public override int GetItemViewType(int position) => Resource.Layout.multifirma_multiple_detalle_item;

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext) =>
            bindingContext.BindingInflate(viewType, parent, false);
    }
}
