/*
 * Holds the inputs for ModificarMetodoAhorroPeriodicoDetalleViewModel: the goal, the saving
 * method's id, an IBAN string and the modified periodic transfer, added on top of
 * BaseViewModelArgs.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using Microsoft.Maui.Graphics;

namespace TorteZa.Core.ViewModels
{
    public class ModificarMetodoAhorroPeriodicoDetalleViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid MetodoAhorroId { get; set; }
        public string Iban { get; set; }
        public TransferenciaPeriodica TransferenciaMetaModificada { get; set; }
    }
}
