using Android.Content;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// List adapter for a product's movements, written from the card adapter that derives from it.
    /// As in the fund movements adapter, string items are headers; every other item is a movement
    /// group. Each product names the two layouts.
    /// </summary>
    public abstract class MovimientosProductoAdapter : MvxAdapter
    {
        protected MovimientosProductoAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }

        protected abstract int MovimientoGroupedItemResource { get; }

        protected abstract int MovimientoHeaderItemResource { get; }

        protected override View GetBindableView(View convertView, object source, ViewGroup parent, int templateId)
        {
            var layout = source is string ? MovimientoHeaderItemResource : MovimientoGroupedItemResource;
            return base.GetBindableView(convertView, source, parent, layout);
        }
    }
}
