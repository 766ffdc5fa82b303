/*
 * Holds the single pending signature item, FirmaPendiente, that a screen receives as input.
 */
namespace TorteZa.Core.ViewModels.Multifirma.Individual.Detalles;

public class MultiFirmaIndividualConfirmingOrdenantesRecompraFacturasDetalleViewModelArgs
{
    #region Properties


    public FirmasPendientesItemViewModel FirmaPendiente { get; set; }

    #endregion
}
