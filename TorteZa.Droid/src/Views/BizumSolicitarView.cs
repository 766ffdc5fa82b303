using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The Bizum money request form: recipients, amount and concept.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumSolicitarView")]
    public class BizumSolicitarView : BaseFragment<BizumSolicitarViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumsolicitar;
    }
}
