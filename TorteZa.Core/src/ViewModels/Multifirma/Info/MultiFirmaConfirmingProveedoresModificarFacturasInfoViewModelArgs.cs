/*
 * Input arguments: the pending signature item and whether it is signed.
 */
namespace TorteZa.Core.ViewModels.Multifirma.Info;

public class MultiFirmaConfirmingProveedoresModificarFacturasInfoViewModelArgs
{
    public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    public bool EsOperacionFirmada { get; set; }
}
