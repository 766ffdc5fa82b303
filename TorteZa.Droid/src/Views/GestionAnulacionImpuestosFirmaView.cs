/*
 * Shows the tax-cancellation signing view model as a fragment in the main host's
 * fragment_container, not content_frame, added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a tax payment's cancellation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.GestionAnulacionImpuestosFirmaView")]
    public class GestionAnulacionImpuestosFirmaView : BaseFragment<GestionAnulacionImpuestosFirmaViewModel>
    {
        /// <summary>
        /// Layout the base fragment gets for this view.
        /// </summary>
        protected override int FragmentId => Resource.Layout.GestionAnulacionImpuestosFirmaView;
    }
}
