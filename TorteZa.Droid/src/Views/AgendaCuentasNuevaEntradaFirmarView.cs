/*
 * Binds AgendaCuentasNuevaEntradaFirmarViewModel to a fragment placed in content_frame of the
 * MainViewModel activity and pushed onto the back stack, the same container as its error view.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a new saved payee.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaCuentasNuevaEntradaFirmarView")]
    public class AgendaCuentasNuevaEntradaFirmarView : BaseFragment<AgendaCuentasNuevaEntradaFirmarViewModel>
    {
        /// <summary>
        /// The layout id is generated from the resource file name, so both must change together.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_agendacuentas_nuevaentrada_firmar;
    }
}
