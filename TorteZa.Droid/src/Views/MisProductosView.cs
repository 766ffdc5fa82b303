using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's products by category, opened from the home and the menu.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisProductosView")]
    public class MisProductosView : BaseMenuOperarFragment<MisProductosViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_mis_productos;
    }
}
