using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a savings goal's card round-up saving method before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroRedondeoDetalleView")]
    public class AgregarMetodoAhorroRedondeoDetalleView : BaseFragment<AgregarMetodoAhorroRedondeoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.agregarmetodoahorroredondeo_detalle_fragment;
    }
}
