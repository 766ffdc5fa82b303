/*
 * Argument object holding one settable string, the selected insurance identifier.
 */
namespace TorteZa.Core.ViewModels;

public class SegurosViewModelArgs 
{
    public string IdSeguroSeleccionado { get; set; }
}
