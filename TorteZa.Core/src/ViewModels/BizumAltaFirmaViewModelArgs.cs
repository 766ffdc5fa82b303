/*
 * Arguments for the Bizum sign-up signature step: the chosen Bizum account and a portability code.
 */
namespace TorteZa.Core.ViewModels
{
    public class BizumAltaFirmaViewModelArgs : BaseViewModelArgs
    {
        public CuentaBizumItemViewModel CuentaOrigen { get; set; }
        public string CodigoPortabilidad { get; set; }
    }
}
