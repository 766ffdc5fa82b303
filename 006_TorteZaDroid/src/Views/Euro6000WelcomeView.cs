using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The EURO 6000 Plus welcome: signing up, or the registered user's page and linked product.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.Euro6000WelcomeView")]
    public class Euro6000WelcomeView : BaseFragment<Euro6000WelcomeViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_euro6000_welcome;
    }
}
