using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Argumentos de entrada para <see cref="BizumSolicitarViewModel"/> que contiene la información del proceso de solicitar Bizum.
    /// </summary>
    public class BizumSolicitarViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Contiene los datos del Bizum en caso de haber llegado a la pantalla por <see cref="BizumResumenViewModel"/>.
        /// </summary>
        public BizumResumenItemViewModel RepetirBizum { get; set; }
    }
}
