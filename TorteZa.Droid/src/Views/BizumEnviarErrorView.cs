/*
 * Fragment for the error of sending a Bizum payment, shown in main_content of the MainViewModel
 * activity and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The error of sending a Bizum payment.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarErrorView")]
    public class BizumEnviarErrorView : BaseFragment<BizumEnviarErrorViewModel>
    {
        /// <summary>
        /// Layout for this error screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizumenviarerror;
    }
}
