using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of the query of a card's data.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultarDatosFirmaView")]
    public class ConsultarDatosFirmaView : BaseFragment<ConsultarDatosFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_consultardatosfirma;
    }
}
