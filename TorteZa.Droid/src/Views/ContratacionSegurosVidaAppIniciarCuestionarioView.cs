/*
 * Consent screen shown before a life insurance's health questionnaire, placed in content_frame of
 * MainViewModel's host and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The consent asked before a life insurance's health questionnaire.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSegurosVidaAppIniciarCuestionarioView")]
    public class ContratacionSegurosVidaAppIniciarCuestionarioView : BaseFragment<ContratacionSegurosVidaAppIniciarCuestionarioViewModel>
    {
        /// <summary>
        /// Layout resource that BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_contratacion_segurosvida_app_iniciarcuestionario;
    }
}
