/*
 * Returns the nearest offices as OficinaLocalizacion items alongside the BaseApiResponse members.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas
{
   public class ObtenerLocalizacionDeOficinasMasCercanasResponse : BaseApiResponse
    {
        public IEnumerable<OficinaLocalizacion> ListadoOficinas { get; set; }
    }
}
