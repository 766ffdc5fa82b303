using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a removed savings goal, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.EliminarMetaResumenView")]
    public class EliminarMetaResumenView : BaseFragment<EliminarMetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.EliminarMetaResumenView;
    }
}
