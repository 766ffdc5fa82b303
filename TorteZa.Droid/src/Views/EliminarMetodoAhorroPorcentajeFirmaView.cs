using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the removal of a goal's percentage saving, opened from the goal's dashboard.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.EliminarMetodoAhorroPorcentajeFirmaView")]
    public class EliminarMetodoAhorroPorcentajeFirmaView : BaseFragment<EliminarMetodoAhorroPorcentajeFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.eliminarmetodoahorroporcentaje_firma_fragment;
    }
}
