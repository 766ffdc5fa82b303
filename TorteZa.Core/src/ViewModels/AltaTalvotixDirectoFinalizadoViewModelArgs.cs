/*
 * Navigation argument type that extends BaseViewModelArgs with two settable string properties,
 * ClaveAcceso and ClaveFirma; nothing here checks them, so either may be null.
 */
using MvvmCross.Commands;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Models;
using Microsoft.Maui.Devices.Sensors;
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using System.Security.Cryptography;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class AltaTalvotixDirectoFinalizadoViewModelArgs : BaseViewModelArgs
    {
        public string ClaveAcceso { get; set; }
        public string ClaveFirma { get; set; }
    }
}
