using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a savings goal's periodic saving method before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroPeriodicoDetalleView")]
    public class AgregarMetodoAhorroPeriodicoDetalleView : BaseFragment<AgregarMetodoAhorroPeriodicoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_agregar_metodo_ahorro_periodico_detalle;
    }
}
