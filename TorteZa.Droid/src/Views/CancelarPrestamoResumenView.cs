using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a loan's cancellation once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.CancelarPrestamoResumenView")]
    public class CancelarPrestamoResumenView : BaseFragment<CancelarPrestamoResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.cancelarpres_resumen_fragment;
    }
}
