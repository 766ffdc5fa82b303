using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The return of a direct-debit bill charged to an account, opened from the accounts screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DevolucionRecibosView")]
    public class DevolucionRecibosView : BaseFragment<DevolucionRecibosViewModel>
    {
        protected override int FragmentId => Resource.Layout.devolverrecibo_fragment;
    }
}
