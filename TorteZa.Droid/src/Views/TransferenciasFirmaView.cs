/*
 * Shows the transfer signing view model in content_frame of MainViewModel's host, on the back
 * stack, with the layout named by FragmentId.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a transfer.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasFirmaView")]
    public class TransferenciasFirmaView : BaseFragment<TransferenciasFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.TransferenciasFirmaView;
    }
}
