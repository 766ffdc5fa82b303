using Android.Content;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Recycler adapter for the card address book's entries, bound on the screen's binding context: each row is
    /// its item template bound to its item.
    /// </summary>
    public class AgendaTarjetasItemListadoMvxRecyclerAdapter : MvxRecyclerAdapter
    {
        public Context _context;

        public AgendaTarjetasItemListadoMvxRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
        }
    }
}
