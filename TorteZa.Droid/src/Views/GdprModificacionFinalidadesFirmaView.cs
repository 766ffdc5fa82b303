/*
 * Pairs the purposes-signing view model with a fragment in the main host's main_content_frame,
 * kept on the back stack so Back returns to the prior screen.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the changed data-processing purposes.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content_frame, true)]
    [Register("torteza.droid.views.GdprModificacionFinalidadesFirmaView")]
    public class GdprModificacionFinalidadesFirmaView : BaseFragment<GdprModificacionFinalidadesFirmaViewModel>
    {
        /// <summary>
        /// Layout resource for this signing screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_gdpr_modificacion_finalidades_firma;
    }
}
