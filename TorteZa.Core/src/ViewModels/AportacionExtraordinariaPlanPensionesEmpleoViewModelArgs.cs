/*
 * Navigation arguments that add one settable string, IbanCuentaPlanPensiones, to what
 * BaseViewModelArgs carries.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class AportacionExtraordinariaPlanPensionesEmpleoViewModelArgs : BaseViewModelArgs
    {
        public string IbanCuentaPlanPensiones { get; set; }
    }
}
