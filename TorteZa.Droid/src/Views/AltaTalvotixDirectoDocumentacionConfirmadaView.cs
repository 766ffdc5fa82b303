/*
 * Presents AltaTalvotixDirectoDocumentacionConfirmadaViewModel inside the activity hosting
 * OnBoardingMainViewModel, not MainViewModel, so it appears in that flow's content_frame and back
 * stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The direct sign-up's contracts confirmed.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoDocumentacionConfirmadaView")]
    public class AltaTalvotixDirectoDocumentacionConfirmadaView : BaseFragment<AltaTalvotixDirectoDocumentacionConfirmadaViewModel>
    {
        /// <summary>
        /// The layout is named after the screen without the View suffix.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoDocumentacionConfirmada;
    }
}
