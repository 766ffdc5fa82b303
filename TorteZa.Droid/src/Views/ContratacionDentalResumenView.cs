using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a dental insurance once it is taken out.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true,
        isCacheableFragment: false
    )]
    [Register("torteza.droid.views.ContratacionDentalResumenView")]
    public class ContratacionDentalResumenView : BaseFragment<ContratacionDentalResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_contratacion_dental_resumen;
    }
}
