/*
 * Car insurance signing screen in content_frame of MainViewModel's host, with the back-stack
 * argument left out of its presentation attribute.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a car insurance.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame)]
    [Register("torteza.droid.views.ContratacionSeguroAutoFirmaView")]
    public class ContratacionSeguroAutoFirmaView : BaseFragment<ContratacionSeguroAutoFirmaViewModel>
    {
        /// <summary>
        /// Layout resource given to BaseFragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.viewAuto_contratacionseguroauto_firma;
    }
}
