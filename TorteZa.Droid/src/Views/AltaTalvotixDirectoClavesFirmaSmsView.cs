using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The SMS code that confirms the direct sign-up's new keys.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoClavesFirmaSmsView")]
    public class AltaTalvotixDirectoClavesFirmaSmsView : BaseFragment<AltaTalvotixDirectoClavesFirmaSmsViewModel>
    {
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoClavesFirmaSms;
    }
}
