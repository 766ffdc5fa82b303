/*
 * Supplies the card-specific layouts to the shared product-movements adapter by overriding its
 * grouped-item and header resources.
 */
using Android.Content;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    public class MovimientosTarjetaAdapter : MovimientosProductoAdapter
    {
        private const int TarjetaCreditoHeaderItem = Resource.Layout.movimientos_tarjeta_credito_item_header;
        private const int TarjetaSimpleHeaderItem = Resource.Layout.movimientos_tarjeta_simple_item_header;

        /// <summary>
        /// The header resource starts as the simple-card header, and MovimientoHeaderItemResource
        /// returns whatever this field holds.
        /// </summary>
        private int _headerResource = TarjetaSimpleHeaderItem;

        public MovimientosTarjetaAdapter(
            Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }

        protected override int MovimientoGroupedItemResource => Resource.Layout.movimientos_tarjeta_grouped_item;

        protected override int MovimientoHeaderItemResource => _headerResource;
    }
}
