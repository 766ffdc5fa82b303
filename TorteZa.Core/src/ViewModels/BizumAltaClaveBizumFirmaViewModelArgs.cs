/*
 * Input arguments for the Bizum key sign-up signature step.
 */
namespace TorteZa.Core.ViewModels
{
    public class BizumAltaClaveBizumFirmaViewModelArgs : BaseViewModelArgs
    {
        public string Pin {  get; set; }
    }

}
