/*
 * Simulation result carrying the operation Guid that the start request also takes.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class SimularContratacionTarjetaResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
    }
}
