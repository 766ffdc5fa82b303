/*
 * Presents the goal pause signing view model in the content_frame of MainViewModel's host and
 * pushes it onto the back stack, with its layout chosen by FragmentId.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the savings goal's pause.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PausarMetaFirmaView")]
    public class PausarMetaFirmaView : BaseFragment<PausarMetaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.PausarMetaFirmaView;
    }
}
