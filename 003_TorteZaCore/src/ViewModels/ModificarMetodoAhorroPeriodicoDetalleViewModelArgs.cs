using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ClientePaginas2;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.JaltatixManagers.PagoSinTarjeta;
using TorteZa.Core.Models.Base;
using TorteZa.Core.Models.Definitions.Enumerations;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.AportacionMeta;
using TorteZa.Core.Services;
using TorteZa.Core.Models.Api.Movimientos;
using TorteZa.Core.Services.OfflineMode;
using TorteZa.Core.ViewModels.ProductLines;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using TorteZa.Core.JaltatixManagers.Productos;
using Microsoft.Maui.Graphics;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the detail screen of a periodic savings transfer. They give the goal, the
    /// method's id, an IBAN and the changed transfer.
    /// </summary>
    public class ModificarMetodoAhorroPeriodicoDetalleViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid MetodoAhorroId { get; set; }
        public string Iban { get; set; }
        public TransferenciaPeriodica TransferenciaMetaModificada { get; set; }
    }
}
