using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a savings goal's card round-up saving method.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroRedondeoFirmaView")]
    public class AgregarMetodoAhorroRedondeoFirmaView : BaseFragment<AgregarMetodoAhorroRedondeoFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.agregarmetodoahorroredondeo_firma_fragment;
    }
}
