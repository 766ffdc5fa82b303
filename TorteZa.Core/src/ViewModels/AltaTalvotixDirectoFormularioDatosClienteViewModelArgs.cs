/*
 * Navigation argument type for the client-data form, with no members of its own.
 */
namespace TorteZa.Core.ViewModels;

public class AltaTalvotixDirectoFormularioDatosClienteViewModelArgs : BaseViewModelArgs
{
}
