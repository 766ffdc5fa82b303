using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The strong customer authentication of an operation (account movements older than 90 days), which tells its caller whether it passed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SCAValidacionView")]
    public class SCAValidacionView : BaseFragment<SCAValidacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.SCAValidacionView;
    }
}
