/*
 * Signing screen for removing a savings goal, in content_frame of MainViewModel's host and on the
 * back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a savings goal's removal.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.EliminarMetaFirmaView")]
    public class EliminarMetaFirmaView : BaseFragment<EliminarMetaFirmaViewModel>
    {
        /// <summary>
        /// Layout resource BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.EliminarMetaFirmaView;
    }
}
