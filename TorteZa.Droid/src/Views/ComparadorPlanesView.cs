using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The comparison of the pension plans picked in the plan search.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ComparadorPlanesView")]
    public class ComparadorPlanesView : BaseFragment<ComparadorPlanesViewModel>
    {
        protected override int FragmentId => Resource.Layout.comparador_planes_view;
    }
}
