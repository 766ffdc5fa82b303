using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of an extra contribution to a savings goal.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AportacionExtraordinariaMetaResumenView")]
    public class AportacionExtraordinariaMetaResumenView : BaseFragment<AportacionExtraordinariaMetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.AportacionExtraordinariaMetaResumenView;
    }
}
