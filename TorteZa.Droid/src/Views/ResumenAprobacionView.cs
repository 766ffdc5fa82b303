using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of an approved loan once it is contracted.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.ResumenAprobacionView")]
    public class ResumenAprobacionView : BaseFragment<ResumenAprobacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.cntpres_resumen_aprobacion_fragment;
    }
}
