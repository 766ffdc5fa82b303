using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of an income assigned to a savings goal.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AsignarIngresoMetaResumenView")]
    public class AsignarIngresoMetaResumenView : BaseFragment<AsignarIngresoMetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.AsignarIngresoMetaResumenView;
    }
}
