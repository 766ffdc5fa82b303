/*
 * Carries the goal and the operation identifier, kept as a string, from the confirmation screen's
 * VerResumenCommand into the percentage-savings summary screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Helpers;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers.Meta;


namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroPorcentajeResumenViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public string IdOperacion { get; set; }
    }
}
