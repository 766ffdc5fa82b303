/*
 * Navigation argument holding a transaction id and a subscription item; only code in the same
 * assembly can set the subscription.
 */
using TorteZa.Core.Helpers;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class GestionSuscripcionAceptarPagoFirmaViewModelArgs
    {
        public string IdTransaccion { get; set; }
        public SuscipcionCobroDirectoItemViewModel Suscripcion { get; internal set; }
    }
}
