using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's mailbox: its entries in groups.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BuzonIntroView")]
    public class BuzonIntroView : BaseFragment<BuzonIntroViewModel>
    {
        protected override int FragmentId => Resource.Layout.buzon_intro;
    }
}
