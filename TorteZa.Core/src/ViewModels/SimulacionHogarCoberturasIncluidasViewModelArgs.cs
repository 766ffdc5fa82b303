/*
 * Declares the arguments for the coverage screen, which receives the household-insurance data
 * filled in by the previous capitals step.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Converters;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionHogarCoberturasIncluidasViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSegurosHogar { get; set; }
    }
}
