/*
 * Declares a plain argument class holding one settable boolean flag, EsAltaParcial.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingDocumentacionWelcomeViewModelArgs
    {
        public bool EsAltaParcial { get; set; }
    }
}
