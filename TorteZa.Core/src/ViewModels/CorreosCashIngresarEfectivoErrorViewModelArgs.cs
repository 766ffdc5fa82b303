/*
 * Carries no data of its own, only what it inherits from BaseViewModelArgs.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels;

public class CorreosCashIngresarEfectivoErrorViewModelArgs : BaseViewModelArgs
{
}
