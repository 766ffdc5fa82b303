/*
 * Signing screen for a life insurance's pre-contract health questionnaire, placed in content_frame
 * of MainViewModel's host and kept on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a life insurance's pre-contract health questionnaire.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSegurosVidaAppFirmaPreContractualView")]
    public class ContratacionSegurosVidaAppFirmaPreContractualView : BaseFragment<ContratacionSegurosVidaAppFirmaPreContractualViewModel>
    {
        /// <summary>
        /// Layout resource that BaseFragment receives for this signing screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_contratacion_segurosvida_app_firmaprecontractual;
    }
}
