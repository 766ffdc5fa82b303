/*
 * Presents the Condiciones view model as a fragment in MainViewModel's content_frame. The
 * presentation's true flag pushes it on the back stack, so Back returns to the earlier screen.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The data-processing consent of a life insurance, before its questionnaire.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSegurosVidaAppCondicionesView")]
    public class ContratacionSegurosVidaAppCondicionesView : BaseFragment<ContratacionSegurosVidaAppCondicionesViewModel>
    {
        /// <summary>
        /// The layout id the base fragment uses for this screen's content.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_contratacion_segurosvida_app_condiciones;
    }
}
