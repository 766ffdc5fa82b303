/*
 * Defines the arguments for the withdrawal signing step: the Correos Cash order form and the
 * screen title, which the summary screen copies from its own arguments before navigating.
 */
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using MvvmCross;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.ViewModels;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashSacarEfectivoFirmaViewModelArgs : BaseViewModelArgs
    {
        public CorreosCashFormularioEnvio Formulario { get; set; }
        public string Title { get; set; }
    }
}
