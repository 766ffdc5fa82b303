/*
 * Fragment for signing a new contact e-mail, placed in content_frame of the MainViewModel host and
 * added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a new contact e-mail.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisDatosNuevoEmailFirmarView")]
    public class MisDatosNuevoEmailFirmarView : BaseFragment<MisDatosNuevoEmailFirmarViewModel>
    {
        /// <summary>
        /// The layout id is generated from the file name fragment_mis_datos_nuevo_email_firmar.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_mis_datos_nuevo_email_firmar;
    }
}
