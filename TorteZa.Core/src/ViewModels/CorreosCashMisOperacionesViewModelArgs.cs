/*
 * Argument type for the operations screen; it adds nothing to BaseViewModelArgs.
 */
namespace TorteZa.Core.ViewModels;

public class CorreosCashMisOperacionesViewModelArgs : BaseViewModelArgs
{
	public CorreosCashMisOperacionesViewModelArgs()
	{
	}
}
