/*
 * Declares an argument class that adds nothing to BaseViewModelArgs, so it carries only what that
 * base type holds.
 */
using System.Reflection.Metadata.Ecma335;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace TorteZa.Core.ViewModels
{
    public class ContratarCuentaConTuCasaWelcomeViewModelArgs : BaseViewModelArgs
    {
    }
}
