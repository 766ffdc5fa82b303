using TorteZa.Core.Account;
using TorteZa.Core.Base;
using TorteZa.Core.Constants;
using TorteZa.Core.Domain.Models;
using TorteZa.Core.Domain.Models.RazonesRechazoOrdenFirma;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Firma;
using JaltaTix.Services.DigitalSignature.Services.Contracts;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the subscription payment signing screen. Suscripcion can only be set inside this
    /// assembly.
    /// </summary>
    public class GestionSuscripcionAceptarPagoFirmaViewModelArgs
    {
        public string IdTransaccion { get; set; }
        public SuscipcionCobroDirectoItemViewModel Suscripcion { get; internal set; }
    }
}
