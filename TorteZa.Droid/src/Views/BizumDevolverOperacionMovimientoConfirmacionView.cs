/*
 * Fragment showing that a Bizum movement was returned, presented in content_frame of the
 * MainViewModel activity; the third argument, true, adds it to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation that a Bizum movement was returned.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumDevolverOperacionMovimientoConfirmacionView")]
    public class BizumDevolverOperacionMovimientoConfirmacionView : BaseFragment<BizumDevolverOperacionMovimientoConfirmacionViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_bizum_devolver_operacion_movimiento_confirmacion;
    }
}
