/*
 * Fragment confirming a sent Bizum payment, presented in main_content of the MainViewModel
 * activity and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation that a Bizum payment was sent.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarConfirmacionView")]
    public class BizumEnviarConfirmacionView : BaseFragment<BizumEnviarConfirmacionViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizumenviarconfirmacion;
    }
}
