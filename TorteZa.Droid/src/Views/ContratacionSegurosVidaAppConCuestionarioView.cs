using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The quote of a life insurance after its health questionnaire: its covers, then the contracting.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSegurosVidaAppConCuestionarioView")]
    public class ContratacionSegurosVidaAppConCuestionarioView : BaseFragment<ContratacionSegurosVidaAppConCuestionarioViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_contratacion_segurosvida_app_concuestionario;
    }
}
