/*
 * Collects the beneficiary and account details entered for a new agenda entry, together with the
 * trusted-account and periodic-transfer flags, for the signing step.
 */
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasNuevaEntradaFirmarViewModelArgs
    {
        public string NombreBeneficiario { get; set; }
        public string Alias { get; set; }
        public string Domicilio { get; set; }
        /// <summary>
        /// Nullable, so having no country selected is distinct from an empty key/value pair.
        /// </summary>
        public KeyValuePair<string, string>? PaisSeleccionado { get; set; }
        public string Poblacion { get; set; }
        public string NumeroCuenta { get; set; }
        public string IBAN { get; set; }
        public bool EsIbanSepa { get; set; }
        public string BIC { get; set; }
        public bool EsIban { get; set; }
        public bool EsCuentaConfianza { get; set; }
        public bool DesdePeriodicas { get; set; }
    }
}
