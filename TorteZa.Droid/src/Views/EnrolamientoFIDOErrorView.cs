using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The failure of a device's FIDO enrolment, after the device's signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    [Register("torteza.droid.views.EnrolamientoFIDOErrorView")]
    public class EnrolamientoFIDOErrorView : BaseFragment<EnrolamientoFIDOErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.enrolamiento_fido_error_view;
    }
}
