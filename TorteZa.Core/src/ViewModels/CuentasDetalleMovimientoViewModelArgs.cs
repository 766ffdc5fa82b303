/*
 * Bundles a Movimiento and a Producto into one view model argument object.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels;

public class CuentasDetalleMovimientoViewModelArgs : BaseViewModelArgs
{
    public Movimiento Movimiento { get; set; }

    public Producto Cuenta { get; set; }
}
