using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a transfer once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasResumenView")]
    public class TransferenciasResumenView : BaseFragment<TransferenciasResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.TransferenciasResumenView;
    }
}
