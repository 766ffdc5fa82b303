/*
 * Response with a version, an accepted flag and a non-nullable acceptance date, which is
 * DateTime.MinValue if never set.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class GetUltimaVersionContratoCondicionesFamiliaAceptadaResponse : BaseApiResponse
    {
        public int Version { get; set; }

        public bool EsAceptada { get; set; }

        public DateTime FechaAceptacion { get; set; }
    }
}
