/*
 * Nine string fields, including Fecha, Hora, HoraInicio and HoraFin, so dates and times are stored
 * as text.
 */
namespace TorteZa.Core.Models;

public class MovimientoTarjetaFirma
{
    public string Contrato { get; set; }

    public string Tipo { get; set; }

    public string Telefono { get; set; }

    public string Correo { get; set; }

    public string Fecha { get; set; }

    public string Hora { get; set; }

    public string Estado { get; set; }

    public string HoraInicio { get; set; }

    public string HoraFin { get; set; }

    public MovimientoTarjetaFirma()
    {
    }

    /// <summary>
    /// Each argument goes to the property of the same name, in declaration order; because all nine
    /// are strings, passing two of them in the wrong order, such as hora and horaInicio, still
    /// compiles.
    /// </summary>
    public MovimientoTarjetaFirma(string contrato, string tipo, string telefono, string correo, string fecha, string hora, string estado, string horaInicio, string horaFin)
    {
        Contrato = contrato;
        Tipo = tipo;
        Telefono = telefono;
        Correo = correo;
        Fecha = fecha;
        Hora = hora;
        Estado = estado;
        HoraInicio = horaInicio;
        HoraFin = horaFin;
    }
}
