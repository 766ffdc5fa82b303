/*
 * Fragment for the user's Bizum data, shown in main_content of the MainViewModel activity and
 * added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The user's Bizum data.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumMisDatosView")]
    public class BizumMisDatosView : BaseFragment<BizumMisDatosViewModel>
    {
        /// <summary>
        /// Layout for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizummisdatos;
    }
}
