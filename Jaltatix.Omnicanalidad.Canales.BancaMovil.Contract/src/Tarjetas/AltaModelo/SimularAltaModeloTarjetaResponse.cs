/*
 * Simulation result: the operation Guid that the start request also carries, plus nullable fee and
 * commission.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo
{
    public class SimularAltaModeloTarjetaResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }

        public decimal? Cuota { get; set; }

        public decimal? Comision { get; set; }
    }
}
