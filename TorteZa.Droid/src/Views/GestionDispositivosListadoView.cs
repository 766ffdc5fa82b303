using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The trusted devices list, opened from the user's profile through its link.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    [Register("torteza.droid.views.GestionDispositivosListadoView")]
    public class GestionDispositivosListadoView : BaseFragment<GestionDispositivosListadoViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_listado_view;
    }
}
