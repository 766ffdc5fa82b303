using Android.Views;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The movements of a Beltelin account, written from its screen: the screen hands it a flat list of
    /// headers (texts) and movements (MovimientoConFecha); a header is a header row, a movement that
    /// ends its section a final row, a movement of today or yesterday (shown without its date) a row
    /// of the week, any other movement an item row; each row is bound to its item.
    /// </summary>
    public class BeltelinMovimientosStickyAdapter : MvxRecyclerAdapter
    {
        private readonly int _header;
        private readonly int _item;
        private readonly int _final;
        private readonly int _semanal;

        public BeltelinMovimientosStickyAdapter(IMvxAndroidBindingContext bindingContext, int header, int item, int final, int semanal)
            : base(bindingContext)
        {
            _header = header;
            _item = item;
            _final = final;
            _semanal = semanal;
        }

        /// <summary>
        /// The layout is the view type, so each kind of row is inflated from its own layout.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (GetItem(position) is not MovimientoConFecha movimiento)
                return _header;
            if (position == ItemCount - 1 || GetItem(position + 1) is not MovimientoConFecha)
                return _final;
            return movimiento.MostrarFecha ? _item : _semanal;
        }

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext) =>
            bindingContext.BindingInflate(viewType, parent, false);
    }
}
