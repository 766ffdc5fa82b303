/*
 * Navigation argument type for the card simulator; adds nothing to BaseViewModelArgs.
 */
namespace TorteZa.Core.ViewModels;

public class SimuladorContratarTarjetaViewModelArgs : BaseViewModelArgs
{
}
