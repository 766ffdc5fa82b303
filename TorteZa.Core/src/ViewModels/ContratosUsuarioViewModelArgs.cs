/*
 * Argument type for the user contracts screen; it carries no data.
 */
namespace TorteZa.Core.ViewModels;

public class ContratosUsuarioViewModelArgs
{
}
