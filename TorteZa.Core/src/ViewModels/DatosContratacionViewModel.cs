/*
 * Plain data holder for contract details: two TitularCuenta lists (Titulares, Disponentes), an
 * opening date and a mail address, all publicly settable.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;

namespace TorteZa.Core.ViewModels;

public class DatosContratacionViewModel
{
    public List<TitularCuenta> Titulares { get; set; }
    public List<TitularCuenta> Disponentes { get; set; }
    public DateTime FechaApertura { get; set; }
    public string DireccionCorreo { get; set; }
}
