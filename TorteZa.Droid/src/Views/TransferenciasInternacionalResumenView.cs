using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of an international transfer once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasInternacionalResumenView")]
    public class TransferenciasInternacionalResumenView : BaseFragment<TransferenciasInternacionalResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.TransferenciasInternacionalResumenView;
    }
}
