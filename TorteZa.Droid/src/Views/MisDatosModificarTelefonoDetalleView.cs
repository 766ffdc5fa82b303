/*
 * Fragment listing the old and new contact phone before signing, placed in the MainViewModel
 * host's content_frame and kept on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The old and new contact phone, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisDatosModificarTelefonoDetalleView")]
    public class MisDatosModificarTelefonoDetalleView : BaseFragment<MisDatosModificarTelefonoDetalleViewModel>
    {
        /// <summary>
        /// This constant is generated from the layout file name, so renaming that file breaks this
        /// line.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_mis_datos_modificar_telefono_detalle;
    }
}
