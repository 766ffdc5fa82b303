/*
 * Fragment for typing the new contact phone, shown in the MainViewModel host's content_frame;
 * Register fixes the Java name Android recreates it by.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The entry of the new contact phone.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisDatosModificarTelefonoView")]
    public class MisDatosModificarTelefonoView : BaseFragment<MisDatosModificarTelefonoViewModel>
    {
        /// <summary>
        /// BaseFragment takes this screen's layout from this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_mis_datos_modificar_telefono;
    }
}
