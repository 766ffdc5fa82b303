using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of an accepted money request, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumAceptarSolicitudResumenView")]
    public class BizumAceptarSolicitudResumenView : BaseFragment<BizumAceptarSolicitudResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_aceptar_solicitud_resumen;
    }
}
