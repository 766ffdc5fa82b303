/*
 * Holds the summary step's arguments: the operation id as a Guid, the holder's name and DNI, the
 * contract date as already formatted text and the account number, along with whatever
 * BaseViewModelArgs carries.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels;

public class ContratacionCuentaCorrienteResumenViewModelArgs : BaseViewModelArgs
{
    public Guid IdOperacion { get; set; }
    public string Titular { get; set; }
    public string DNI { get; set; }
    public string FechaContratacion { get; set; }
    public string NumeroCuenta { get; set; }
}
