/*
 * Cash deposit signing screen, shown in content_frame of MainViewModel's host and added to the
 * back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a cash deposit.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashIngresarEfectivoFirmaView")]
    public class CorreosCashIngresarEfectivoFirmaView : BaseFragment<CorreosCashIngresarEfectivoFirmaViewModel>
    {
        /// <summary>
        /// Layout resource BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.CorreosCash_ingresar_firma_view;
    }
}
