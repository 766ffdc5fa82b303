/*
 * Declares the argument type for the CuentaJoven detail step; it adds no members, so navigation to
 * that step carries only what BaseViewModelArgs defines.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionCuentaJovenDetalleViewModelArgs : BaseViewModelArgs
    {
        public ContratacionCuentaJovenDetalleViewModelArgs()
        {
        }
    }
}
