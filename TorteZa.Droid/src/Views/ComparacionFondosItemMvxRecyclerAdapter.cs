using Android.Content;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Recycler adapter for a compared fund's detail rows, bound on the screen's binding context: each row is
    /// its item template bound to its item.
    /// </summary>
    public class ComparacionFondosItemMvxRecyclerAdapter : MvxRecyclerAdapter
    {
        public Context _context;

        public ComparacionFondosItemMvxRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
        }
    }
}
