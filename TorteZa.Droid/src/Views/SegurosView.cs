using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's insurance policies, opened from the products.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SegurosView")]
    public class SegurosView : BaseFragment<SegurosViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_seguros;
    }
}
