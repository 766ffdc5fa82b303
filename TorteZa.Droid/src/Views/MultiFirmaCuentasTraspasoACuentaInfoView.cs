using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of an account-to-account transfer that waits for (or has) several signatures, opened from the operation's "more info".
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaCuentasTraspasoACuentaInfoView")]
    public class MultiFirmaCuentasTraspasoACuentaInfoView : BaseFragment<MultiFirmaCuentasTraspasoACuentaInfoViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaCuentasTraspasoACuentaInfoView;
    }
}
