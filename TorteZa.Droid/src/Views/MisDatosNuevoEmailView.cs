/*
 * Fragment for entering a new contact e-mail, hosted under MainViewModel in content_frame, with
 * Back returning to the prior screen.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The entry of a new contact e-mail.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisDatosNuevoEmailView")]
    public class MisDatosNuevoEmailView : BaseFragment<MisDatosNuevoEmailViewModel>
    {
        /// <summary>
        /// BaseFragment reads the entry layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_mis_datos_nuevo_email;
    }
}
