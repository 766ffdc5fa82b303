using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signed-in customer's home summary in the main activity's content frame. Going back to
    /// it with a forced refresh reloads it.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.HomeResumenView")]
    public class HomeResumenView : BaseFragment<HomeResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.v_home_resumen;

        public void RefrescarHome()
        {
            ViewModel?.RefrescarMovimientosCommand.Execute();
        }
    }
}
