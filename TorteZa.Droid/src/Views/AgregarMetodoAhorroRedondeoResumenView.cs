using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a savings goal's card round-up saving method.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroRedondeoResumenView")]
    public class AgregarMetodoAhorroRedondeoResumenView : BaseFragment<AgregarMetodoAhorroRedondeoResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.agregarmetodoahorroredondeo_resumen_fragment;
    }
}
