/*
 * Presents ActivarTarjetaResumenViewModel as a back-stacked fragment in content_frame of the
 * activity hosting MainViewModel; Register fixes the Java class name Android uses for it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a card's activation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ActivarTarjetaResumenView")]
    public class ActivarTarjetaResumenView : BaseFragment<ActivarTarjetaResumenViewModel>
    {
        /// <summary>
        /// Renaming the activar_tarjeta_resumen_view layout file breaks this reference at build
        /// time.
        /// </summary>
        protected override int FragmentId => Resource.Layout.activar_tarjeta_resumen_view;
    }
}
