using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a new savings goal that saves a percentage of the income, after its steps and before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroPorcentajeDetalleView")]
    public class CrearMetaAhorroPorcentajeDetalleView : BaseFragment<CrearMetaAhorroPorcentajeDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_porcentaje_detalle;
    }
}
