/*
 * MvvmCross shows this fragment, bound to VerificarCompraAutorizacionViewModel, in the content
 * frame of MainViewModel's activity and adds it to the back stack, so Back returns to the previous
 * screen.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// A shop's purchase to authorise, opened from its notification.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.VerificarCompraAutorizacionView")]
    public class VerificarCompraAutorizacionView : BaseFragment<VerificarCompraAutorizacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.VerificarCompraAutorizacionView;
    }
}
