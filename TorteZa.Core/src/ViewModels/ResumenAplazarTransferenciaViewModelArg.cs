
/*
 * Adds no members and carries only what ResumenAplazarOperacionBaseViewModelArg defines.
 */
namespace TorteZa.Core.ViewModels
{
    public class ResumenAplazarTransferenciaViewModelArg : ResumenAplazarOperacionBaseViewModelArg
    {
    }
}
