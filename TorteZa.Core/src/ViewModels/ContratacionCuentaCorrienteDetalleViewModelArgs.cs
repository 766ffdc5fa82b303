/*
 * Declares an empty argument type for a current-account contracting detail screen. It carries only
 * what BaseViewModelArgs provides.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using Newtonsoft.Json;
using System.Runtime;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionCuentaCorrienteDetalleViewModelArgs: BaseViewModelArgs
    {
    }
}
