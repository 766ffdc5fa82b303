/*
 * Carries the input for an info view model: the pending-signature list item to show and whether it
 * has already been signed. Both are plain settable properties with no validation, defaulting to
 * null and false.
 */
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    /// <summary>
    /// Contenedor de parámetros del ViewModel MultiFirmaConfirmingOrdenantesAmortizacionFinanciacionInfoViewModel
    /// </summary>
    public class MultiFirmaConfirmingOrdenantesAmortizacionFinanciacionInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
