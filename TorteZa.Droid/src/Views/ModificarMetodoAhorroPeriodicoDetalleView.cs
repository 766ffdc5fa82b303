using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The goal's periodic saving as it will be after the change, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroPeriodicoDetalleView")]
    public class ModificarMetodoAhorroPeriodicoDetalleView : BaseFragment<ModificarMetodoAhorroPeriodicoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.modificarmetodoahorroperiodico_detalle_fragment;
    }
}
