/*
 * Fragment for reviewing a Bizum payment before signing, presented in main_content of the
 * MainViewModel activity and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a Bizum payment, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarDetalleView")]
    public class BizumEnviarDetalleView : BaseFragment<BizumEnviarDetalleViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizumenviardetalle;
    }
}
