/*
 * Fragment for signing a loan cancellation, shown in main_content of the MainViewModel activity
 * and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a loan's cancellation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.CancelarPrestamoFirmaView")]
    public class CancelarPrestamoFirmaView : BaseFragment<CancelarPrestamoFirmaViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.cancelarpres_firma_fragment;
    }
}
