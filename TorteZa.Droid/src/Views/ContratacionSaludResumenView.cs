using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a health insurance once it is taken out.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSaludResumenView")]
    public class ContratacionSaludResumenView : BaseFragment<ContratacionSaludResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_contratacion_salud_resumen;
    }
}
