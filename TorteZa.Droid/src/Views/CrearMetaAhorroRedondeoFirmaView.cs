using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a new savings goal that saves the rounding of card payments.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroRedondeoFirmaView")]
    public class CrearMetaAhorroRedondeoFirmaView : BaseFragment<CrearMetaAhorroRedondeoFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_redondeo_firma;
    }
}
