/*
 * Shows the summary of a card purchase deferred in instalments, placed in the main host's content
 * frame and added to the back stack so that Back leaves it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a card purchase deferred in instalments.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AplazarCompraTarjetaResumenView")]
    public class AplazarCompraTarjetaResumenView : BaseFragment<AplazarCompraTarjetaResumenViewModel>
    {
        /// <summary>
        /// Layout resource for the deferral summary screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.aplazar_compra_tarjeta_resumen_view;
    }
}
