using Android.Views;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The movements of a Beltelin card, written from its screen: the screen hands it a flat list of
    /// headers (texts) and movements (MovimientoConFechaTarjeta); a header is a heading row, a
    /// movement in another currency than the euro a currency row, a movement of today or yesterday
    /// (shown without its date) a concept row, any other movement a transaction row; each row is
    /// bound to its item.
    /// </summary>
    public class BeltelinMovimientosTarjetaStickyAdapter : MvxRecyclerAdapter
    {
        private readonly int _item;
        private readonly int _header;
        private readonly int _concepto;
        private readonly int _divisa;

        public BeltelinMovimientosTarjetaStickyAdapter(IMvxAndroidBindingContext bindingContext, int item, int header, int concepto, int divisa)
            : base(bindingContext)
        {
            _item = item;
            _header = header;
            _concepto = concepto;
            _divisa = divisa;
        }

        /// <summary>
        /// The layout is the view type, so each kind of row is inflated from its own layout.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (GetItem(position) is not MovimientoConFechaTarjeta movimiento)
                return _header;
            if (movimiento.Movimiento.Importe?.Currency is string divisa && divisa != AmountViewModel.EURO_SIGN)
                return _divisa;
            return movimiento.MostrarFecha ? _item : _concepto;
        }

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext) =>
            bindingContext.BindingInflate(viewType, parent, false);
    }
}
