/*
 * Navigation arguments that add a RepetirBizum summary item, of type BizumResumenItemViewModel, to
 * BaseViewModelArgs.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarOngViewModelArgs : BaseViewModelArgs
    {
        public BizumResumenItemViewModel RepetirBizum { get; set; }
    }
}
