/*
 * Argument object carrying a selected movement and a popup flag.
 */
namespace TorteZa.Core.ViewModels;

public class BizumUltimaActividadDetalleMovimientoComercioViewModelArgs : BaseViewModelArgs
{
    public BizumMovimientoViewModel MovimientoSelected { get; set; }
    /// <summary>
    /// Only code in the same assembly can set this.
    /// </summary>
    public bool MostrarPopUp { get; internal set; }
}
