using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using MvvmCross.Commands;
using TorteZa.AppIntegration.Repositories.CuentasAnotadas;
using TorteZa.Core.Contexts;
using TorteZa.Core.JaltatixManagers.Contratacion.Dental;
using TorteZa.Core.Models;
using TorteZa.Core.Repositories.CuentasAnotadas;
using TorteZa.Core.Services;
using TorteZa.Core.Utils;
using MvvmCross.Localization;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the payment step; DatosSegurosDental arrives with Tomador and Asegurados
    /// filled in.
    /// </summary>
    public class SimulacionDentalFormaPagoViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSegurosDental { get; set; }
    }
}
