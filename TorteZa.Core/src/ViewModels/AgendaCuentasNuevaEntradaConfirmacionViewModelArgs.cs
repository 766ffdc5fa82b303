
/*
 * Carries the data shown on the new-entry confirmation page, plus the flags that choose its texts
 * and where going back leads.
 */
namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasNuevaEntradaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public string NombreBeneficiario { get; set; }
        public string AliasStr { get; set; }
        public string IBAN { get; set; }
        public bool EsCuentaConfianza { get; set; }
        /// <summary>
        /// Only settable inside the assembly; the confirmation page sends it as the single
        /// reference when requesting the receipt.
        /// </summary>
        public string CodigoReferenciaJustificante { get; internal set; }
        public bool DesdePeriodicas { get; set; }

    }
}
