using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail step of a transfer from another manager's fund, with its documents to accept.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasarFondoExternoInversionDetalleView")]
    public class TraspasarFondoExternoInversionDetalleView : BaseFragment<TraspasarFondoExternoInversionDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoExternoInversion_Detalle;
    }
}
