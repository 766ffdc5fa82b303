/*
 * Presents VerificarCompraErrorViewModel as a fragment in the content_frame of MainViewModel's
 * activity; addToBackStack is true, so Back pops it and shows the fragment beneath.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The result of a purchase check that failed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.VerificarCompraErrorView")]
    public class VerificarCompraErrorView : BaseFragment<VerificarCompraErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.VerificarCompraErrorView;
    }
}
