using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of an opened youth account, with its contract and annex.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionCuentaJovenResumenView")]
    public class ContratacionCuentaJovenResumenView : BaseFragment<ContratacionCuentaJovenResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratacion_cuentajoven_resumen;
    }
}
