/*
 * Declares an empty arguments class with only a parameterless constructor.
 */
namespace TorteZa.Core.ViewModels
{
    public class ContratosUsuarioMIFIDDocumentosViewModelArgs
    {
        public ContratosUsuarioMIFIDDocumentosViewModelArgs()
        {
        }
    }
}
