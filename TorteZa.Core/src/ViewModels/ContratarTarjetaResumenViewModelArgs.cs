/*
 * Carries the operation id and its card contracting data between wizard view models, on top of
 * what BaseViewModelArgs provides.
 */
using System;
using MvvmCross;
using MvvmCross.ViewModels;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class ContratarTarjetaResumenViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
    }

}
