using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of the EURO 6000 Plus contracting, on to its web step.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.Euro6000ConfirmacionView")]
    public class Euro6000ConfirmacionView : BaseFragment<Euro6000ConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_euro6000_confirmacion;
    }
}
