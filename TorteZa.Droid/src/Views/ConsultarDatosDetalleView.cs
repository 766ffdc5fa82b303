using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of the card whose data is queried, before the query is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultarDatosDetalleView")]
    public class ConsultarDatosDetalleView : BaseFragment<ConsultarDatosDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_consultardatosdetalle;
    }
}
