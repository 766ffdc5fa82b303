/*
 * Carries the operation's detail data, which is passed on to the summary screen, and the
 * cancellation operation id that the confirmation screen uses to fetch the receipt.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross;
using System;

namespace TorteZa.Core.ViewModels
{
    public class GestionAnulacionImpuestosConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public ImpuestoDetalleItemViewModel DatosImpuestoOperacion { get; set; }
        public Guid IdOperacion { get; set; }
    }
}
