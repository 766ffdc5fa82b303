/*
 * Presents BeltelinBuzonCorrespondenciaViewModel in content_frame of the activity hosting
 * BeltelinMainViewModel, so it sits in that activity's back stack rather than MainViewModel's.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Beltelin's mailbox: the bank's letters grouped by month.
    /// </summary>
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BeltelinBuzonCorrespondenciaView")]
    public class BeltelinBuzonCorrespondenciaView : BaseFragment<BeltelinBuzonCorrespondenciaViewModel>
    {
        /// <summary>
        /// The layout id is generated from the resource file name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.beltelin_buzon_correspondencia_view;
    }
}
