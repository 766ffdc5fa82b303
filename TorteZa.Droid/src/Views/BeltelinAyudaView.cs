using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Beltelin's help: calls the trusted contact or customer service, or changes the contact.
    /// </summary>
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BeltelinAyudaView")]
    public class BeltelinAyudaView : BaseFragment<BeltelinAyudaViewModel>
    {
        protected override int FragmentId => Resource.Layout.beltelin_ayuda_view;
    }
}
