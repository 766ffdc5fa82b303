/*
 * Hosts the pre-contract view model as a fragment in MainViewModel's content_frame. The
 * presentation's true flag adds it to the back stack, and Register fixes its Java class name.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The pre-contract of a life insurance, to download and accept.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSegurosVidaAppPreContractualView")]
    public class ContratacionSegurosVidaAppPreContractualView : BaseFragment<ContratacionSegurosVidaAppPreContractualViewModel>
    {
        /// <summary>
        /// Gives BaseFragment the layout for the pre-contract screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_contratacion_segurosvida_app_precontractual;
    }
}
