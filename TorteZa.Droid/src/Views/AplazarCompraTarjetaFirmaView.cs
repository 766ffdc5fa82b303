/*
 * Presents AplazarCompraTarjetaFirmaViewModel in content_frame of the MainViewModel activity as a
 * back-stacked fragment, with a fixed Java name from Register.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a card purchase's deferral.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AplazarCompraTarjetaFirmaView")]
    public class AplazarCompraTarjetaFirmaView : BaseFragment<AplazarCompraTarjetaFirmaViewModel>
    {
        /// <summary>
        /// The only member of the class, so the layout carries the screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.aplazar_compra_tarjeta_firma_view;
    }
}
