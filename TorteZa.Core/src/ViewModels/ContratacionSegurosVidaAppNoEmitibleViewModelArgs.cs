/*
 * Adds nothing to the base arguments; the screen receives only those.
 */
namespace TorteZa.Core.ViewModels;


public class ContratacionSegurosVidaAppNoEmitibleViewModelArgs: BaseViewModelArgs
{
}
