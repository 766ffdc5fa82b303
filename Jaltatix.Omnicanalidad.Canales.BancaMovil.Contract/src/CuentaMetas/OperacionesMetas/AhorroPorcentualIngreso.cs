/*
 * Operation-side percentage saving method. It inherits the shared settings and adds an id, a
 * state, dates and an accumulated total to satisfy IMetodoAhorro.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class AhorroPorcentualIngreso : AhorroPorcentualIngresoBase, IMetodoAhorro
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Read-only and computed, so it always returns AhorroPorcentualIngreso.
        /// </summary>
        public TipoMetodoAhorro Tipo => TipoMetodoAhorro.AhorroPorcentualIngreso;
        public EstadoMetodoAhorro Estado { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime? FechaModificacion { get; set; }
        public decimal? Acumulado { get; set; }
    }
}
