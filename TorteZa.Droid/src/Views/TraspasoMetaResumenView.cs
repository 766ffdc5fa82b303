using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a transfer between savings goals once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.TraspasoMetaResumenView")]
    public class TraspasoMetaResumenView : BaseFragment<TraspasoMetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_traspaso_resumen;
    }
}
