/*
 * Declares SimulacionHogarUbicacionViewModelArgs, which adds no members to BaseViewModelArgs.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionHogarUbicacionViewModelArgs : BaseViewModelArgs
    {
    }
}
