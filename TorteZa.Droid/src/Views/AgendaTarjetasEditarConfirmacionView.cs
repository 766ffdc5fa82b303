using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of a saved card's change, with its receipt.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasEditarConfirmacionView")]
    public class AgendaTarjetasEditarConfirmacionView : BaseFragment<AgendaTarjetasEditarConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_editar_confirmacion;
    }
}
