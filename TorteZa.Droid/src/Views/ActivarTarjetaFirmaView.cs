/*
 * Binds ActivarTarjetaFirmaViewModel to a fragment that MvvmCross places in content_frame of the
 * MainViewModel activity and pushes onto the back stack, so Back returns to the previous step.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The card activation's signing step.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ActivarTarjetaFirmaView")]
    public class ActivarTarjetaFirmaView : BaseFragment<ActivarTarjetaFirmaViewModel>
    {
        /// <summary>
        /// The layout id is a constant generated from the activar_tarjeta_firma_view file name, so
        /// renaming that file breaks this reference at build time.
        /// </summary>
        protected override int FragmentId => Resource.Layout.activar_tarjeta_firma_view;
    }
}
