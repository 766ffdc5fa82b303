/*
 * Contracting failure screen, shown in content_frame of MainViewModel's host and added to the back
 * stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The failure of the EURO 6000 Plus contracting.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.Euro6000ErrorView")]
    public class Euro6000ErrorView : BaseFragment<Euro6000ErrorViewModel>
    {
        /// <summary>
        /// Layout resource BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_euro6000_error;
    }
}
