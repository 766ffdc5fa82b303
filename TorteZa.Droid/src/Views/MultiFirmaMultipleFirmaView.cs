using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signature of the operations picked for multiple signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaMultipleFirmaView")]
    public class MultiFirmaMultipleFirmaView : BaseFragment<MultiFirmaMultipleFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_multi_firma_multiple_firma;
    }
}
