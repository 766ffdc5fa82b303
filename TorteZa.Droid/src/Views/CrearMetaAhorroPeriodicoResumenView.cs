using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a savings goal created with a periodic saving, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroPeriodicoResumenView")]
    public class CrearMetaAhorroPeriodicoResumenView : BaseFragment<CrearMetaAhorroPeriodicoResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_periodico_resumen;
    }
}
