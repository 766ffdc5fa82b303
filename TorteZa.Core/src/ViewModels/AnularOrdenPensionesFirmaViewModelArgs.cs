/*
 * Carries the pension order picked for cancellation, together with the pension plan account
 * picked, into the cancellation's signing step.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AnularOrdenPensionesFirmaViewModelArgs : BaseViewModelArgs
    {
        public OrdenPensionesListItem OrdenSeleccionada { get; set; }
        public CuentasPlanPensionesItemViewModel CuentaSeleccionada { get; set; }
    }
}
