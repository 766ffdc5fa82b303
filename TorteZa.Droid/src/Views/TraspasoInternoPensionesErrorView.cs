/*
 * Shows the pension plan transfer error view model in content_frame of MainViewModel's host;
 * because it is on the back stack, Back leaves it for the screen before.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The error of a transfer between pension plans.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasoInternoPensionesErrorView")]
    public class TraspasoInternoPensionesErrorView : BaseFragment<TraspasoInternoPensionesErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_traspaso_interno_planes_pensiones_error;
    }
}
