using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of an extra contribution to a savings goal.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AportacionExtraordinariaMetaFirmaView")]
    public class AportacionExtraordinariaMetaFirmaView : BaseFragment<AportacionExtraordinariaMetaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.AportacionExtraordinariaMetaFirmaView;
    }
}
