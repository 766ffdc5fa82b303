/*
 * Fragment where the contact phone change is signed, hosted by MainViewModel's activity in
 * content_frame, with the transaction added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the contact phone's change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisDatosModificarTelefonoFirmaView")]
    public class MisDatosModificarTelefonoFirmaView : BaseFragment<MisDatosModificarTelefonoFirmaViewModel>
    {
        /// <summary>
        /// Supplies the signing layout to BaseFragment; the id comes from the generated Resource
        /// class.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_mis_datos_modificar_telefono_firma;
    }
}
