/*
 * Shows AltaTalvotixDirectoDocumentacionPrecontractualesFirmaViewModel as a back-stacked fragment
 * in content_frame of the OnBoardingMainViewModel activity; the Register string is the fragment's
 * Java class name.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the direct sign-up's pre-contract documents.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoDocumentacionPrecontractualesFirmaView")]
    public class AltaTalvotixDirectoDocumentacionPrecontractualesFirmaView : BaseFragment<AltaTalvotixDirectoDocumentacionPrecontractualesFirmaViewModel>
    {
        /// <summary>
        /// The layout id comes from the resource file name and must change with it.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoDocumentacionPrecontractualesFirma;
    }
}
