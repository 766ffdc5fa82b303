/*
 * Details of an employment pension plan account, shown in content_frame of MainViewModel's host
 * and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of an employment pension plan account.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DetalleCuentaPlanesPensionesEmpleoView")]
    public class DetalleCuentaPlanesPensionesEmpleoView : BaseFragment<DetalleCuentaPlanesPensionesEmpleoViewModel>
    {
        /// <summary>
        /// Layout resource BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_detalle_cuenta_planes_pensiones_empleo;
    }
}
