using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a savings goal's percentage-of-income saving method before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroPorcentajeDetalleView")]
    public class AgregarMetodoAhorroPorcentajeDetalleView : BaseFragment<AgregarMetodoAhorroPorcentajeDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_agregar_metodo_ahorro_porcentaje_detalle;
    }
}
