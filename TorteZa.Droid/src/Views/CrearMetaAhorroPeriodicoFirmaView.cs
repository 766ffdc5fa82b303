using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a new savings goal with a periodic saving.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroPeriodicoFirmaView")]
    public class CrearMetaAhorroPeriodicoFirmaView : BaseFragment<CrearMetaAhorroPeriodicoFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_periodico_firma;
    }
}
