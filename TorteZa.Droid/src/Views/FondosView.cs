using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's funds with their orders, opened from the products list.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.FondosView")]
    public class FondosView : BaseMenuOperarFragment<FondosViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_fondos;
    }
}
