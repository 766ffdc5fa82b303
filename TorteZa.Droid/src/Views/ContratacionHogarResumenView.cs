using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a home insurance once it is taken out.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame_main,
        true)]
    [Register("torteza.droid.views.ContratacionHogarResumenView")]
    public class ContratacionHogarResumenView : BaseFragment<ContratacionHogarResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratacion_hogar_resumen_fragment;
    }
}
