
/*
 * Bundles a title, a CorreosCashFormularioEnvio form and a repetition flag as arguments for a view
 * model.
 */
namespace TorteZa.Core.ViewModels
{
    public class CorreosCashSacarEfectivoViewModelArgs : BaseViewModelArgs
    {
        public string Title { get; set; }
        public CorreosCashFormularioEnvio Formulario { get; set; }

        //Para trazas de Analytics
        public bool EsRepeticion { get; set; }
    }
}
