using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a savings goal created to save the rounding of card payments, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroRedondeoResumenView")]
    public class CrearMetaAhorroRedondeoResumenView : BaseFragment<CrearMetaAhorroRedondeoResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_redondeo_resumen;
    }
}
