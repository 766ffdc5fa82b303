using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a new savings goal with a periodic saving, after its steps and before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroPeriodicoDetalleView")]
    public class CrearMetaAhorroPeriodicoDetalleView : BaseFragment<CrearMetaAhorroPeriodicoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_periodico_detalle;
    }
}
