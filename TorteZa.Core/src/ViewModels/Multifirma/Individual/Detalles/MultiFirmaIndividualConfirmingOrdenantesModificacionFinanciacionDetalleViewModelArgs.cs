/*
 * Carries the pending-signature item that a detail screen receives on navigation. Its only value
 * is FirmaPendiente.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels.Multifirma.Individual.Detalles
{
    #region InputParameter
    public class MultiFirmaIndividualConfirmingOrdenantesModificacionFinanciacionDetalleViewModelArgs
    {
        /// <summary>
        /// Has no default, so it stays null unless the caller that builds the arguments assigns it.
        /// </summary>
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
    #endregion InputParameter

}
