/*
 * Carries the Correos operation id and the delivery flag that the cancel-withdrawal signature
 * screen needs.
 */
namespace TorteZa.Core.ViewModels
{
    public  class CorreosCashCancelarSacarEfectivoFirmaViewModelArgs : BaseViewModelArgs
    {

        public string IdOperacionCorreos { get; set; }
        
        public bool EsEnvioDomicilio { get; set; } 

        public CorreosCashCancelarSacarEfectivoFirmaViewModelArgs() : base()
        {
        }
    }

}
