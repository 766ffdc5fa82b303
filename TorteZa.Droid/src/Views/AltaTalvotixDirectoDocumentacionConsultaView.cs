/*
 * Shows the direct sign-up's contract documents as a fragment in the onboarding host's content
 * frame, added to the back stack so that Back returns to the previous step.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The direct sign-up's contract documents, to open, save or share.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoDocumentacionConsultaView")]
    public class AltaTalvotixDirectoDocumentacionConsultaView : BaseFragment<AltaTalvotixDirectoDocumentacionConsultaViewModel>
    {
        /// <summary>
        /// Layout resource that the base fragment is given for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoDocumentacionConsulta;
    }
}
