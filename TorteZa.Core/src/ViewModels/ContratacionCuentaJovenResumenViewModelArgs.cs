/*
 * Carries the operation id, holder name, id number, contract date and account number as settable
 * properties for the summary step.
 */
using System;
namespace TorteZa.Core.ViewModels
{
    public class ContratacionCuentaJovenResumenViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }

        public string Titular { get; set; }
        public string DNI { get; set; }
        public string FechaContratacion { get; set; }
        public string NumeroCuenta { get; set; }
    }
}
