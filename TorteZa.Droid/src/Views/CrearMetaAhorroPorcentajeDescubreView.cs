using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The introduction to saving a percentage of the income: the income concepts it applies to.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroPorcentajeDescubreView")]
    public class CrearMetaAhorroPorcentajeDescubreView : BaseFragment<CrearMetaAhorroPorcentajeDescubreViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_porcentaje_descubre;
    }
}
