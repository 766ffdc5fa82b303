using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The medical directory's search by specialist, one of the search kinds offered.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuadroMedicoPorEspecialistaView")]
    public class CuadroMedicoPorEspecialistaView : BaseFragment<CuadroMedicoPorEspecialistaViewModel>
    {
        protected override int FragmentId => Resource.Layout.cuadro_medico_por_especialista_view;
    }
}
