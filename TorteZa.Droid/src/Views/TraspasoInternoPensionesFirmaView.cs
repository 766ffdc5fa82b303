/*
 * Presents the pension plan transfer signing step in content_frame of MainViewModel's host, pushed
 * onto the back stack, with its layout given by FragmentId.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a transfer between pension plans.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasoInternoPensionesFirmaView")]
    public class TraspasoInternoPensionesFirmaView : BaseFragment<TraspasoInternoPensionesFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_traspaso_interno_planes_pensiones_firma;
    }
}
