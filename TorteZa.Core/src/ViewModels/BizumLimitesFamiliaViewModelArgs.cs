/*
 * Carries the family limit amount that BizumLimitesFamiliaViewModel copies once during Initialize.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    public class BizumLimitesFamiliaViewModelArgs
    {

        public AmountViewModel TotalLimiteFamilia { get; set; }

    }
}
