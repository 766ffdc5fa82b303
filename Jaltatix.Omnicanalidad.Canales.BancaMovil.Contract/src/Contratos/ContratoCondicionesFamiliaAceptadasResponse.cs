/*
 * Response with an accepted flag and a nullable acceptance date, added to what BaseApiResponse
 * defines.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class ContratoCondicionesFamiliaAceptadasResponse : BaseApiResponse
    {
        public bool Aceptado { get; set; }

        public DateTime? FechaAceptacion { get; set; }
    }
}
