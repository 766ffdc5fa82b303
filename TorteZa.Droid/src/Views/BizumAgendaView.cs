using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The contacts picker of a Bizum payment or request, returning the picked recipients.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumAgendaView")]
    public class BizumAgendaView : BaseFragment<BizumAgendaViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumagenda;
    }
}
