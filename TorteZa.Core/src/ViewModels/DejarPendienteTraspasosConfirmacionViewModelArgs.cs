/*
 * Carries the outcome of leaving transfers pending: whether an error occurred, an optional expiry
 * date, and whether multiple signatures are required.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class DejarPendienteTraspasosConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public bool HasError { get; set; }
        public DateTime? FechaCaducidad { get; set; }
        public bool EsMultifirma { get; set; }
    }
}
