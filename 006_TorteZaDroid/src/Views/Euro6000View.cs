using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The EURO 6000 Plus product choice: an account or a card linked to the service.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.Euro6000View")]
    public class Euro6000View : BaseFragment<Euro6000ViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_euro6000;
    }
}
