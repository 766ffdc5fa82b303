/*
 * Shows the savings-goal screen as a fragment in the MainViewModel host's content_frame, added to
 * the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The savings goal picked to receive an income.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AsignarIngresoMetaView")]
    public class AsignarIngresoMetaView : BaseFragment<AsignarIngresoMetaViewModel>
    {
        /// <summary>
        /// Layout resource of this screen, handed to BaseFragment through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AsignarIngresoMetaView;
    }
}
