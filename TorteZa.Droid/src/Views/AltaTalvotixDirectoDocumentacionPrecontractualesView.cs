/*
 * Shows the pre-contract documents of the direct sign-up in the onboarding host's content frame,
 * added to the back stack; the registered Java name keeps the class name fixed so Android can find
 * the fragment by name.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The pre-contract documents of the direct sign-up, each opened before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoDocumentacionPrecontractualesView")]
    public class AltaTalvotixDirectoDocumentacionPrecontractualesView : BaseFragment<AltaTalvotixDirectoDocumentacionPrecontractualesViewModel>
    {
        /// <summary>
        /// Layout resource that the base fragment is given for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoDocumentacionPrecontractuales;
    }
}
