using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The medical directory's search by postal code, one of the search kinds offered.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuadroMedicoPorCodigoPostalView")]
    public class CuadroMedicoPorCodigoPostalView : BaseFragment<CuadroMedicoPorCodigoPostalViewModel>
    {
        protected override int FragmentId => Resource.Layout.cuadro_medico_por_codigo_postal_view;
    }
}
