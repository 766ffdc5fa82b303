using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a new savings goal that saves a percentage of the income.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroPorcentajeFirmaView")]
    public class CrearMetaAhorroPorcentajeFirmaView : BaseFragment<CrearMetaAhorroPorcentajeFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_porcentaje_firma;
    }
}
