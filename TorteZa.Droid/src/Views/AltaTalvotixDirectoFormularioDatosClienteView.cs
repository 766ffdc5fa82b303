/*
 * Binds AltaTalvotixDirectoFormularioDatosClienteViewModel to a fragment placed in content_frame
 * of the OnBoardingMainViewModel activity and added to the back stack, alongside the other direct
 * sign-up screens.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's details of the direct sign-up.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoFormularioDatosClienteView")]
    public class AltaTalvotixDirectoFormularioDatosClienteView : BaseFragment<AltaTalvotixDirectoFormularioDatosClienteViewModel>
    {
        /// <summary>
        /// The only member; the layout carries the whole screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoFormularioDatosCliente;
    }
}
