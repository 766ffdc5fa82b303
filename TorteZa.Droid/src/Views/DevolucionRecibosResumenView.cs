using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a returned bill, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DevolucionRecibosResumenView")]
    public class DevolucionRecibosResumenView : BaseFragment<DevolucionRecibosResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.devolverrecibo_resumen_fragment;
    }
}
