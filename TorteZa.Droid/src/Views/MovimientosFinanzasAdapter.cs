using MvvmCross.DroidX.RecyclerView;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The adapter that the finance category's movements screen declares for its list, written from
    /// that screen: it creates none, so its list shows the headers and movements it is handed through
    /// the list's own adapter, each row its item template bound to its item.
    /// </summary>
    public class MovimientosFinanzasAdapter : MvxRecyclerAdapter
    {
    }
}
