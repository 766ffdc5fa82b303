/*
 * Fragment confirming the contact phone change, shown in the MainViewModel host's content_frame
 * and added to the back stack, so Back returns to the previous step.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of the contact phone's change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisDatosModificarTelefonoConfirmacionView")]
    public class MisDatosModificarTelefonoConfirmacionView : BaseFragment<MisDatosModificarTelefonoConfirmacionViewModel>
    {
        /// <summary>
        /// BaseFragment reads the layout through this override; the constant is generated from the
        /// layout file's name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_mis_datos_modificar_telefono_confirmacion;
    }
}
