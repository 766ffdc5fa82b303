using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a loan's cancellation before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.CancelarPrestamoDetalleView")]
    public class CancelarPrestamoDetalleView : BaseFragment<CancelarPrestamoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.cancelarpres_detalle_fragment;
    }
}
