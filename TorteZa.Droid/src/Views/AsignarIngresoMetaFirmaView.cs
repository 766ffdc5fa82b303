using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of assigning an income to a savings goal.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AsignarIngresoMetaFirmaView")]
    public class AsignarIngresoMetaFirmaView : BaseFragment<AsignarIngresoMetaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.AsignarIngresoMetaFirmaView;
    }
}
