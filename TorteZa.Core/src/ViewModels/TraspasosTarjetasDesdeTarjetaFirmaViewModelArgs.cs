/*
 * Carries the transfer data from the detail screen to the signing screen. The detail screen always
 * assigns the products, amount, concept and Flat. It sets IdOperacion and Comision only when an
 * operation id exists, so both can be null here.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosTarjetasDesdeTarjetaFirmaViewModelArgs : BaseViewModelArgs
    {
        public Guid? IdOperacion { get; set; }
        public CuentasTarjetasItemViewModel ProductoDestino { get; internal set; }
        public TarjetasItemViewModel ProductoOrigen { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
        public decimal? Comision { get; internal set; }
        public string Concepto { get; set; }
    }
}
