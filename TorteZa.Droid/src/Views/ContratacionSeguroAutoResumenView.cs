using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a car insurance once it is taken out.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame)]
    [Register("torteza.droid.views.ContratacionSeguroAutoResumenView")]
    public class ContratacionSeguroAutoResumenView : BaseFragment<ContratacionSeguroAutoResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.viewAuto_contratacionseguroauto_resumen;
    }
}
