/*
 * Shows AgendaCuentasMarcarConfianzaFirmaViewModel in mainTabsContentFrame of the MainViewModel
 * activity with addToBackStack set, mirroring the presentation of the unmarking view.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a saved payee marked as trusted.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Register("torteza.droid.views.AgendaCuentasMarcarConfianzaFirmaView")]
    public class AgendaCuentasMarcarConfianzaFirmaView : BaseFragment<AgendaCuentasMarcarConfianzaFirmaViewModel>
    {
        /// <summary>
        /// Both trust views keep their layouts under the agenda_cuentas_ prefix, with marcar and
        /// desmarcar telling them apart.
        /// </summary>
        protected override int FragmentId => Resource.Layout.agenda_cuentas_marcar_confianza_firma_view;
    }
}
