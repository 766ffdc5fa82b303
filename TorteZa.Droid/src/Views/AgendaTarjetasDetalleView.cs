using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a saved card, with its edit and removal options.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasDetalleView")]
    public class AgendaTarjetasDetalleView : BaseFragment<AgendaTarjetasDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_detalle;
    }
}
