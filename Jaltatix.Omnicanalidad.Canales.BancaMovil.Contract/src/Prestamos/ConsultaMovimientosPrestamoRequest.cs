/*
 * Asks for the movements of a loan from FechaDesde on; that date is non-nullable.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ConsultaMovimientosPrestamoRequest
    {
        public string Prestamo { get; set; }
        public DateTime FechaDesde { get; set; }
    }
}
