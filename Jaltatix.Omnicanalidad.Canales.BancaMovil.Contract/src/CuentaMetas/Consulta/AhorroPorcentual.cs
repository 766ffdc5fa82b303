/*
 * Query view of a percentage saving method. It adds an id, a state, timestamps and a nullable
 * accumulated amount to the settings it inherits.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class AhorroPorcentual : AhorroPorcentualIngresoBase
    {
        public Guid Id { get; set; }
        public EstadoMetodoDeAhorroConsulta Estado { get; set; }
        public DateTime FechaCreacion { get; set; }
        public decimal? Acumulado { get; set; }
        public DateTime? FechaUltimaActualizacion { get; set; }
        public DateTime? FechaCambioEstado { get; set; }
    }
}
