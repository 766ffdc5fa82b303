/*
 * One entry in an order's status history: the status reached and an optional timestamp.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class CambioEstadoOrden
    {
        public DateTime? FechaHoraCambio { get; set; }

        public EstadoOrden Estado { get; set; }
    }
}
