using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of an operation of a kind with no screen of its own that waits for (or has) several signatures, opened from the operation's "more info".
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaDefaultInfoView")]
    public class MultiFirmaDefaultInfoView : BaseFragment<MultiFirmaDefaultInfoViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaDefaultInfoView;
    }
}
