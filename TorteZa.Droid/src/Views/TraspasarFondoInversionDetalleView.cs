using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail step of a fund switch, with its documents to accept.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasarFondoInversionDetalleView")]
    public class TraspasarFondoInversionDetalleView : BaseFragment<TraspasarFondoInversionDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoInversion_Detalle;
    }
}
