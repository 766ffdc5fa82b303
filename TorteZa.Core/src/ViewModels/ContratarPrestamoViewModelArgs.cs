/*
 * Declares empty wizard arguments that add nothing to BaseViewModelArgs.
 */
namespace TorteZa.Core.ViewModels;

public class ContratarPrestamoViewModelArgs : BaseViewModelArgs
{

}
