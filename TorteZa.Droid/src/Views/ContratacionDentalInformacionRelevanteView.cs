using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The notice the customer accepts before taking out a dental insurance.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame_main,
        true)]
    [Register("torteza.droid.views.ContratacionDentalInformacionRelevanteView")]
    public class ContratacionDentalInformacionRelevanteView : BaseFragment<ContratacionDentalInformacionRelevanteViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratacion_dental_informacion_relevante_fragment;
    }
}
