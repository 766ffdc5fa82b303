using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The result of a loan simulation, with its pre-contract documents and the way on to contracting.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.ResultadoSimulacionView")]
    public class ResultadoSimulacionView : BaseFragment<ResultadoSimulacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.simlcn_resultado_simulacion_fragment;
    }
}
