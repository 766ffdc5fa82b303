/*
 * Fragment for the Bizum family spending limit, shown in main_content of the MainViewModel
 * activity and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The family spending limit of Bizum.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumLimitesFamiliaView")]
    public class BizumLimitesFamiliaView : BaseFragment<BizumLimitesFamiliaViewModel>
    {
        /// <summary>
        /// Layout for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizumlimitesfamilia;
    }
}
