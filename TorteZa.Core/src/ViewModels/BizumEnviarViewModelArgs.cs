/*
 * Navigation arguments for the Bizum send screen. RepetirBizum optionally carries the summary item
 * of an existing Bizum.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using TorteZa.Core.ViewModels.Common;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarViewModelArgs : BaseViewModelArgs
    {
        public BizumResumenItemViewModel RepetirBizum { get; set; }
    }
}
