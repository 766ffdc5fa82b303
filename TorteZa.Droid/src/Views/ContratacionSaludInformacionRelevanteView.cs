using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The key information the customer accepts before taking out a health insurance.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSaludInformacionRelevanteView")]
    public class ContratacionSaludInformacionRelevanteView : BaseFragment<ContratacionSaludInformacionRelevanteViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_contratacion_salud_informacion_relevante;
    }
}
