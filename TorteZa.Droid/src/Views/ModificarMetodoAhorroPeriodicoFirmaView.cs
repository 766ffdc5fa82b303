/*
 * Fragment for signing the goal's periodic saving change; its container id is nav_home rather than
 * content_frame, still under the MainViewModel host and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the goal's periodic saving change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroPeriodicoFirmaView")]
    public class ModificarMetodoAhorroPeriodicoFirmaView : BaseFragment<ModificarMetodoAhorroPeriodicoFirmaViewModel>
    {
        /// <summary>
        /// This layout name puts the suffix _fragment last.
        /// </summary>
        protected override int FragmentId => Resource.Layout.modificarmetodoahorroperiodico_firma_fragment;
    }
}
