using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a transfer between the customer's own accounts once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosResumenView")]
    public class TraspasosResumenView : BaseFragment<TraspasosResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.TraspasosResumenView;
    }
}
