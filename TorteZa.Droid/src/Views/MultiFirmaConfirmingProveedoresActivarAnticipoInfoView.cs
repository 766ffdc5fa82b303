using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a supplier confirming: automatic advance switched on that waits for (or has) several signatures, opened from the operation's "more info".
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaConfirmingProveedoresActivarAnticipoInfoView")]
    public class MultiFirmaConfirmingProveedoresActivarAnticipoInfoView : BaseFragment<MultiFirmaConfirmingProveedoresActivarAnticipoInfoViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaConfirmingProveedoresActivarAnticipoInfoView;
    }
}
