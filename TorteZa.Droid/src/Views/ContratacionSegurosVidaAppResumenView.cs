using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a life insurance once it is taken out, with its conditions and questionnaire.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSegurosVidaAppResumenView")]
    public class ContratacionSegurosVidaAppResumenView : BaseFragment<ContratacionSegurosVidaAppResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_contratacion_segurosvida_app_resumen;
    }
}
