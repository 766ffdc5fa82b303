/*
 * Card-pick step of the PIN query, presented in the main view model's content frame and added to
 * the back stack; the body only names the layout resource this fragment shows.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The pick of the card whose PIN is queried.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultarPinSeleccionarTarjetaView")]
    public class ConsultarPinSeleccionarTarjetaView : BaseFragment<ConsultarPinSeleccionarTarjetaViewModel>
    {
        /// <summary>
        /// Generated from the layout file's name, so renaming that file changes this constant.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_consultarpinseleccionartarjeta;
    }
}
