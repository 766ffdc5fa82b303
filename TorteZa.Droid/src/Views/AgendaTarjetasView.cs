using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The saved prepaid cards, with a text search.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasView")]
    public class AgendaTarjetasView : BaseFragment<AgendaTarjetasViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas;
    }
}
