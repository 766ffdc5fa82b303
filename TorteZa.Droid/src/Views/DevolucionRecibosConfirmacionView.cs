/*
 * Confirmation screen for a returned direct-debit bill, in content_frame of MainViewModel's host
 * and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation that a direct-debit bill was returned.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DevolucionRecibosConfirmacionView")]
    public class DevolucionRecibosConfirmacionView : BaseFragment<DevolucionRecibosConfirmacionViewModel>
    {
        /// <summary>
        /// Layout resource BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.devolverrecibo_confirmacion_fragment;
    }
}
