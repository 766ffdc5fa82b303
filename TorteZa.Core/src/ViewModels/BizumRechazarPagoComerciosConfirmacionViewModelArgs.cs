/*
 * Plain property bag holding an amount, concept, payer name, IBAN and reference id; it has no
 * behavior.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class BizumRechazarPagoComerciosConfirmacionViewModelArgs
    {
        public AmountViewModel Importe { get; set; }
        public string Concepto { get; set; }
        public string NombreOrdenante { get; set; }
        public string CuentaIban { get; set; }
        public string IdReferencia { get; set; }
    }
}
