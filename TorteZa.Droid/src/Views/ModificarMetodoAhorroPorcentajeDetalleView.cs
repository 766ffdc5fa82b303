using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The goal's percentage saving as it will be after the change, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroPorcentajeDetalleView")]
    public class ModificarMetodoAhorroPorcentajeDetalleView : BaseFragment<ModificarMetodoAhorroPorcentajeDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_modificarmetodoahorro_porcentaje_detalle;
    }
}
