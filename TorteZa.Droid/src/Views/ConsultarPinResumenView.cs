using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The card's PIN, shown once the query is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultarPinResumenView")]
    public class ConsultarPinResumenView : BaseFragment<ConsultarPinResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_consultarpinresumen;
    }
}
