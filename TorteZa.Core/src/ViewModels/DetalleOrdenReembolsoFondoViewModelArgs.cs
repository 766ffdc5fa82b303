/*
 * Holds the values passed to the detail screen of a fund order: the account, operation and account
 * numbers, date, type, cancellability, action, optional state and fund name.
 */
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;

namespace TorteZa.Core.ViewModels;

public class DetalleOrdenReembolsoFondoViewModelArgs
{

    public PosicionGlobalCuentaFondosPerfiladaDto CuentaFondo { get; set; }

    public string NumOperacion { get; set; }
    public string NumCuenta { get; set; }

    public DateTime FechaOperacion { get; set; }
    public string TipoOperacion { get; set; }
    public bool Anulable { get; set; }
    public TipoAccionFondo TipoAccion { get; set; }
    public EstadosOperacionFondo? EstadoOperacion { get; set; }



    public string NombreFondo { get; set; }
}
