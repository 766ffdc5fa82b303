using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a Bizum request to a recipient not yet signed up, sent as an invitation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumSolicitarDetalleInvitacionView")]
    public class BizumSolicitarDetalleInvitacionView : BaseFragment<BizumSolicitarDetalleInvitacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumsolicitardetalleinvitacion;
    }
}
