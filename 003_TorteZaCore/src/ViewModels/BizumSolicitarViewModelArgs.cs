using TorteZa.Core.Extensions;
using TorteZa.Core.Models.Bizum;
using TorteZa.Core.Models.Bizum.Enums;
using TorteZa.Core.Models.Error.Bizum;
using TorteZa.Core.Models.Error.Bizum.Enums;
using TorteZa.Core.Models.Paises;
using TorteZa.Core.Presenters;
using TorteZa.Core.Presenters.Hints;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Error;
using TorteZa.Core.Services.Proxy;
using TorteZa.Core.Services.Proxy.Bizum;
using TorteZa.Core.Utils;
using TorteZa.Core.ViewModels.Attributes;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using TalvotixParticulares.Core.Resources.Languages;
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
