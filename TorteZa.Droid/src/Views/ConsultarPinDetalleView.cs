using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of the card whose PIN is queried, before the query is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultarPinDetalleView")]
    public class ConsultarPinDetalleView : BaseFragment<ConsultarPinDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_consultarpindetalle;
    }
}
