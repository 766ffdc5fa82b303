using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Modelos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Http;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using Newtonsoft.Json;
using System.Runtime;
using static TorteZa.Core.Constants;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Empty argument type for the detail screen. It only satisfies the wizard base class's generic
    /// parameter.
    /// </summary>
    public class ContratacionCuentaCorrienteDetalleViewModelArgs: BaseViewModelArgs
    {
    }
}
