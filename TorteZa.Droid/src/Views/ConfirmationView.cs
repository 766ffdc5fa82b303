using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation shown after a signed operation (identity signature, e-mail change, device removal, deferral), which goes on to the screen its arguments name.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConfirmationView")]
    public class ConfirmationView : BaseFragment<ConfirmationViewModel>
    {
        protected override int FragmentId => Resource.Layout.ConfirmationView;
    }
}
