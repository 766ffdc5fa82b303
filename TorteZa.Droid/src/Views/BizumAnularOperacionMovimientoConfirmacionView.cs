/*
 * Presents BizumAnularOperacionMovimientoConfirmacionViewModel in content_frame of the
 * MainViewModel activity, unlike the Bizum screens shown in navHostFragment, and adds it to the
 * back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation that a Bizum movement was annulled.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumAnularOperacionMovimientoConfirmacionView")]
    public class BizumAnularOperacionMovimientoConfirmacionView : BaseFragment<BizumAnularOperacionMovimientoConfirmacionViewModel>
    {
        /// <summary>
        /// The layout shares the fragment_bizum_anular_operacion_movimiento_ prefix with the error
        /// view's layout.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_bizum_anular_operacion_movimiento_confirmacion;
    }
}
