using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a transfer between savings goals.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.TraspasoMetaFirmaView")]
    public class TraspasoMetaFirmaView : BaseFragment<TraspasoMetaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_traspaso_firma;
    }
}
