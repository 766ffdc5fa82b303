/*
 * Navigation arguments for the signature step, carrying only the movement being accepted.
 */
namespace TorteZa.Core.ViewModels;

public class BizumAceptarSolicitudFirmaViewModelArgs
{
    public BizumMovimientoViewModel Movimiento { get; set; }
}
