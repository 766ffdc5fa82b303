/*
 * Fragment for the error of returning a Bizum movement, presented in content_frame of the
 * MainViewModel activity and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The error of returning a Bizum movement.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumDevolverOperacionMovimientoErrorView")]
    public class BizumDevolverOperacionMovimientoErrorView : BaseFragment<BizumDevolverOperacionMovimientoErrorViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_bizum_devolver_operacion_movimiento_error;
    }
}
