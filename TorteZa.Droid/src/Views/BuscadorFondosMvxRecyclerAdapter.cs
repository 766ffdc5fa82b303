using Android.Content;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Recycler adapter for the fund search's results, bound on the screen's binding context: each row is
    /// its item template bound to its item.
    /// </summary>
    public class BuscadorFondosMvxRecyclerAdapter : MvxRecyclerAdapter
    {
        public Context _context;

        public BuscadorFondosMvxRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
        }
    }
}
