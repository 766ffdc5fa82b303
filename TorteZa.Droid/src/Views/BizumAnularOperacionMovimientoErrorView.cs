/*
 * Shows BizumAnularOperacionMovimientoErrorViewModel as a back-stacked fragment in content_frame
 * of the MainViewModel activity, the same placement as the confirmation view.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The error of annulling a Bizum movement.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumAnularOperacionMovimientoErrorView")]
    public class BizumAnularOperacionMovimientoErrorView : BaseFragment<BizumAnularOperacionMovimientoErrorViewModel>
    {
        /// <summary>
        /// The only member; the layout defines the whole error screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_bizum_anular_operacion_movimiento_error;
    }
}
