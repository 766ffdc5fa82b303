using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The operations waiting for signatures, and those already signed, in two tabs with their filters.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaOperacionesPendientesFirmaView")]
    public class MultiFirmaOperacionesPendientesFirmaView : BaseFragment<MultiFirmaOperacionesPendientesFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaOperacionesPendientesFirmaView;
    }
}
