using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of accepting a money request received through Bizum.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumAceptarSolicitudFirmaView")]
    public class BizumAceptarSolicitudFirmaView : BaseFragment<BizumAceptarSolicitudFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_aceptar_solicitud_firma;
    }
}
