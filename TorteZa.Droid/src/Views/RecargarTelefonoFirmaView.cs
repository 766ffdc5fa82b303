/*
 * Presents the mobile top-up signing view model in the mainLayoutDashboard container of
 * MainViewModel's host, unlike most screens here, and adds it to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a mobile top-up.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainLayoutDashboard, addToBackStack: true)]
    [Register("torteza.droid.views.RecargarTelefonoFirmaView")]
    public class RecargarTelefonoFirmaView : BaseFragment<RecargarTelefonoFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_recargar_telefono_firma;
    }
}
