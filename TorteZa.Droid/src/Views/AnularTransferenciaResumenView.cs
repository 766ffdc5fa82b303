/*
 * Presents AnularTransferenciaResumenViewModel as a back-stacked fragment in FragmentContainer of
 * the MainViewModel activity.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a cancelled transfer.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentContainer, true)]
    [Register("torteza.droid.views.AnularTransferenciaResumenView")]
    public class AnularTransferenciaResumenView : BaseFragment<AnularTransferenciaResumenViewModel>
    {
        /// <summary>
        /// The only member; the layout it names defines the whole screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.anular_transferencia_resumen_view;
    }
}
