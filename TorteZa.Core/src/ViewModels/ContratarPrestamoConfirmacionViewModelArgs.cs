/*
 * Carries the signing step's outcome into the confirmation screen: the finalize response, the
 * simulation, the display texts and button label, the error flag, and the receipt reference code.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;

namespace TorteZa.Core.ViewModels;

public class ContratarPrestamoConfirmacionViewModelArgs : BaseViewModelArgs
{
    public FinalizarPrestamoResponse FirmaResponse { get; set; }

    public ResultadoSimulacionItemViewModel Simulacion { get; set; }

    public string Title { get; set; }

    public string Message { get; set; }

    public bool IsError { get; set; }

    public string BotonStr { get; set; }

    public string CodigoReferenciaJustificante { get; set; }
        
}
