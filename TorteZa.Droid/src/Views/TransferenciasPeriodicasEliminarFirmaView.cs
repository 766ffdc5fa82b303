/*
 * Presents the standing transfer deletion signing step in content_frame of MainViewModel's host,
 * unlike the create and edit signing steps, and keeps it on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a standing transfer's deletion.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasEliminarFirmaView")]
    public class TransferenciasPeriodicasEliminarFirmaView : BaseFragment<TransferenciasPeriodicasEliminarFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.TransferenciasPeriodicasEliminarFirmaView;
    }
}
