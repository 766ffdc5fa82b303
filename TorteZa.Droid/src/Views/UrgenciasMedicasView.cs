using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The medical emergency phones of a health insurance, opened from the insurance's operations.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.UrgenciasMedicasView")]
    public class UrgenciasMedicasView : BaseFragment<UrgenciasMedicasViewModel>
    {
        protected override int FragmentId => Resource.Layout.urgencias_medicas_view;
    }
}
