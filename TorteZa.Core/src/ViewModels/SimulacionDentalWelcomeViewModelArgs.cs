/*
 * Declares the argument type for the dental simulation welcome screen, which adds nothing to
 * BaseViewModelArgs.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using RalnenexApp.Core.Constant;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Refit;
using static System.Net.Mime.MediaTypeNames;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDentalWelcomeViewModelArgs : BaseViewModelArgs
    {
    }
}
