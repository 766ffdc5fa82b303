/*
 * Returns the offices found in the area alongside the BaseApiResponse members.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas
{
    public class ObtenerLocalizacionOficinasAreaResponse : BaseApiResponse
    {
        public IEnumerable<OficinaLocalizacion> ListadoOficinas { get; set; }
    }
}
