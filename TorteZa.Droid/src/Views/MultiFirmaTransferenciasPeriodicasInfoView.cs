using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a standing transfer that waits for (or has) several signatures, opened from the operation's "more info".
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaTransferenciasPeriodicasInfoView")]
    public class MultiFirmaTransferenciasPeriodicasInfoView : BaseFragment<MultiFirmaTransferenciasPeriodicasInfoViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaTransferenciasPeriodicasInfoView;
    }
}
