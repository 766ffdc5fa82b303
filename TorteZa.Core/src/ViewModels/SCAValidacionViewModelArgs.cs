/*
 * Input and result types for an SCA validation step: the operation and identifier go in, and one
 * flag comes back telling whether the validation succeeded.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using Microsoft.Extensions.Logging;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    public class SCAValidacionViewModelArgs
    {
        public OperacionSca Operacion { get; set; }

        public string Identificador { get; set; }
    }

    public class SCAValidacionViewModelResult
    {
        public bool ValidacionCorrecta { get; set; }
    }
}
