/*
 * Shows AnularTransferenciaFirmaViewModel in FragmentContainer with a back-stack entry; that
 * container must exist in the MainViewModel activity's layout whenever this view is shown.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of cancelling a transfer.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentContainer, true)]
    [Register("torteza.droid.views.AnularTransferenciaFirmaView")]
    public class AnularTransferenciaFirmaView : BaseFragment<AnularTransferenciaFirmaViewModel>
    {
        /// <summary>
        /// Renaming the layout file means changing this reference.
        /// </summary>
        protected override int FragmentId => Resource.Layout.anular_transferencia_firma_view;
    }
}
