/*
 * Simulation result: a Guid operation id, the same type the matching start request takes, plus an
 * optional commission, percentage and minimum.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class SimularOperacionCuentaToTarjetaCreditoResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        public decimal? Comision { get; set; }
        public decimal? PorcentajeComision { get; set; }
        public decimal? MinimoComision { get; set; }
    }
}
