using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a transfer between the customer's own accounts.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosFirmaView")]
    public class TraspasosFirmaView : BaseFragment<TraspasosFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.TraspasosFirmaView;
    }
}
