/*
 * Carries the pending signature item and its signed flag as navigation input to a multi-signature
 * info view model.
 */
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using Microsoft.Maui.ApplicationModel;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// FirmaPendiente can be left null by the caller.
    /// </summary>
    public class MultiFirmaTransferenciasPeriodicasInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
