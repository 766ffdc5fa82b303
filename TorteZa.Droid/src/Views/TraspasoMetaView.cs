using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// A transfer between two savings goals: the source goal, the destination goal and the amount.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.TraspasoMetaView")]
    public class TraspasoMetaView : BaseFragment<TraspasoMetaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_traspaso;
    }
}
