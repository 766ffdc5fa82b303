using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The contract documents, opened one by one or saved and shared at once.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingDocumentacionConsultaView")]
    public class OnBoardingDocumentacionConsultaView : BaseFragment<OnBoardingDocumentacionConsultaViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_documentacion_consulta_view;
    }
}
