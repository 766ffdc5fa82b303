/*
 * Argument object carrying one DatosSegurosSaludItemViewModel, set by whoever builds it.
 */
namespace TorteZa.Core.ViewModels;

public class ContratacionSaludViewModelArgs : BaseViewModelArgs
{
    public DatosSegurosSaludItemViewModel DatosSeguroSalud { get; set; }
}
