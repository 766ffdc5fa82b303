/*
 * Arguments for an edit confirmation screen; the receipt reference can only be set inside this
 * assembly.
 */
namespace TorteZa.Core.ViewModels;

public class AgendaCuentasEditarConfirmacionViewModelArgs : BaseViewModelArgs
{
    public string NombreBeneficiario { get; set; }
    public string AliasStr { get; set; }
    public string IBAN { get; set; }
    public string CodigoReferenciaJustificante { get; internal set; }
}
