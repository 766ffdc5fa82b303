/*
 * Passes the chosen simulation into the signing step.
 */
namespace TorteZa.Core.ViewModels;

public class ContratarPrestamoFirmaViewModelArgs : BaseViewModelArgs
{
    public ResultadoSimulacionItemViewModel Simulacion { get; set; }
}
