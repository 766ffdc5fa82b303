using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The medical directory's search by town, one of the search kinds offered.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuadroMedicoPorLocalidadView")]
    public class CuadroMedicoPorLocalidadView : BaseFragment<CuadroMedicoPorLocalidadViewModel>
    {
        protected override int FragmentId => Resource.Layout.cuadro_medico_por_localidad_view;
    }
}
