using System;
using MvvmCross;
using MvvmCross.ViewModels;
using TorteZa.Core.Facades.Servicio;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Shared;
using TorteZa.Core.Services;
using Jaltatix.DataTypes;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.ViewModels;
using static TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Firmas.Components.Exceptions;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the card application summary step: the operation id and the application data.
    /// </summary>
    public class ContratarTarjetaResumenViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
    }

}
