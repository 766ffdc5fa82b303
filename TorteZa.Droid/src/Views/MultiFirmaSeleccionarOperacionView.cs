using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Picks which operations the list shows: those pending signature or those signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaSeleccionarOperacionView")]
    public class MultiFirmaSeleccionarOperacionView : BaseFragment<MultiFirmaSeleccionarOperacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaSeleccionarOperacionView;
    }
}
