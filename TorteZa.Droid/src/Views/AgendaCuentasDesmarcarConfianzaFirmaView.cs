/*
 * Presents AgendaCuentasDesmarcarConfianzaFirmaViewModel in mainTabsContentFrame rather than
 * content_frame, so the MainViewModel activity must have that container in its current layout
 * whenever this view is shown.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a saved payee no longer trusted.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Register("torteza.droid.views.AgendaCuentasDesmarcarConfianzaFirmaView")]
    public class AgendaCuentasDesmarcarConfianzaFirmaView : BaseFragment<AgendaCuentasDesmarcarConfianzaFirmaViewModel>
    {
        /// <summary>
        /// The layout id comes from the resource file name and changes if that file is renamed.
        /// </summary>
        protected override int FragmentId => Resource.Layout.agenda_cuentas_desmarcar_confianza_firma_view;
    }
}
