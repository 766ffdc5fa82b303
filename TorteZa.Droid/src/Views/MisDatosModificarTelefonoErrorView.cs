/*
 * Fragment reporting a failed contact phone change, shown in content_frame under the MainViewModel
 * host; the third attribute argument adds it to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The failure of the contact phone's change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisDatosModificarTelefonoErrorView")]
    public class MisDatosModificarTelefonoErrorView : BaseFragment<MisDatosModificarTelefonoErrorViewModel>
    {
        /// <summary>
        /// BaseFragment gets this screen's layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_mis_datos_modificar_telefono_error;
    }
}
