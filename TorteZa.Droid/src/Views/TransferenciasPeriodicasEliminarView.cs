/*
 * Shows the standing transfer to delete in content_frame of MainViewModel's host as a back-stacked
 * fragment, with the layout BaseFragment gets through FragmentId.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The standing transfer to delete, before signing its deletion.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasEliminarView")]
    public class TransferenciasPeriodicasEliminarView : BaseFragment<TransferenciasPeriodicasEliminarViewModel>
    {
        protected override int FragmentId => Resource.Layout.TransferenciasPeriodicasEliminarView;
    }
}
