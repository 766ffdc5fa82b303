using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The transfer to cancel, with its cancellation, leave-pending and about actions.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentContainer, true)]
    [Register("torteza.droid.views.AnularTransferenciaView")]
    public class AnularTransferenciaView : BaseFragment<AnularTransferenciaViewModel>
    {
        protected override int FragmentId => Resource.Layout.anular_transferencia_view;
    }
}
