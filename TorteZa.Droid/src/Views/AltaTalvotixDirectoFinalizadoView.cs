using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The end of the direct sign-up, with the user code and the contract documents.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoFinalizadoView")]
    public class AltaTalvotixDirectoFinalizadoView : BaseFragment<AltaTalvotixDirectoFinalizadoViewModel>
    {
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoFinalizado;
    }
}
