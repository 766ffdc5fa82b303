/*
 * Carries the created goal and its operation identifier, typed here as a Guid rather than a
 * string, into the percentage-savings detail screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Helpers;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using Newtonsoft.Json;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers.Meta;


namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroPorcentajeDetalleViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid IdOperacion { get; set; }
    }
}
