/*
 * Argument object that carries a single health-insurance item into the detail screen. It adds no
 * behaviour to BaseViewModelArgs, so the receiving view model has to cope with DatosSeguroSalud
 * being null if the caller leaves it unset.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using Microsoft.AspNetCore.SignalR.Client;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System.Web;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the health-insurance data into the detail screen.
    /// </summary>
    public class ContratacionSaludDetalleViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosSaludItemViewModel DatosSeguroSalud { get; set; }
    }
}
