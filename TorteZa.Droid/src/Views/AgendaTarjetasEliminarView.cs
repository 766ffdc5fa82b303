using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a saved card before its removal.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasEliminarView")]
    public class AgendaTarjetasEliminarView : BaseFragment<AgendaTarjetasEliminarViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_eliminar;
    }
}
