/*
 * Argument object that passes a goal item and a Guid operation id to a wizard view model, on top
 * of the fields inherited from BaseViewModelArgs.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.ViewModels;
using System;

namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroPorcentajePasosViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid IdOperacion { get; set; }

        public CrearMetaAhorroPorcentajePasosViewModelArgs ()
        {
        }
    }
}
