using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The saved beneficiaries to pick a transfer's payee from.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasAgendaView")]
    public class TransferenciasAgendaView : BaseFragment<TransferenciasAgendaViewModel>
    {
        protected override int FragmentId => Resource.Layout.TransferenciasAgendaView;
    }
}
