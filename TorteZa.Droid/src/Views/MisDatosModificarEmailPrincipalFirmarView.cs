using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the change of the customer's contact e-mails.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisDatosModificarEmailPrincipalFirmarView")]
    public class MisDatosModificarEmailPrincipalFirmarView : BaseFragment<MisDatosModificarEmailPrincipalFirmarViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_mis_datos_modificar_email_principal_firmar;
    }
}
