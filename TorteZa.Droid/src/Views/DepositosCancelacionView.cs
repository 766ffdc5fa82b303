using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Depositos;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The cancellation of a deposit, opened from the deposits screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DepositosCancelacionView")]
    public class DepositosCancelacionView : BaseFragment<DepositosCancelacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_depositos_cancelacion;
    }
}
