/*
 * Presents the new standing transfer's signing view model in the fragment_container of
 * MainViewModel's host, not in content_frame, and pushes it onto the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a new standing transfer.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasCrearFirmaView")]
    public class TransferenciasPeriodicasCrearFirmaView : BaseFragment<TransferenciasPeriodicasCrearFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_crear_firma;
    }
}
