/*
 * Carries the collected dental simulation data, taker and insured list, from the insured-people
 * step to the payment-method step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using MvvmCross.Commands;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Localization;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDentalFormaPagoViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSegurosDental { get; set; }
    }
}
