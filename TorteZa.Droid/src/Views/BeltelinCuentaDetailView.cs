/*
 * Shows BeltelinCuentaDetailViewModel as a back-stacked fragment in content_frame of the
 * BeltelinMainViewModel activity.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Beltelin's detail of an account.
    /// </summary>
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BeltelinCuentaDetailView")]
    public class BeltelinCuentaDetailView : BaseFragment<BeltelinCuentaDetailViewModel>
    {
        /// <summary>
        /// The class has no other member, so this layout is the whole screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.beltelin_cuenta_detail_view;
    }
}
