/*
 * Fragment for signing a Bizum payment, shown in main_content of the MainViewModel activity and
 * added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a Bizum payment.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarFirmaView")]
    public class BizumEnviarFirmaView : BaseFragment<BizumEnviarFirmaViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizumenviarfirma;
    }
}
