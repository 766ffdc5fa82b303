/*
 * Empty argument type that adds nothing to BaseViewModelArgs.
 */
namespace TorteZa.Core.ViewModels;

public class GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarViewModelArgs : BaseViewModelArgs
{
}
