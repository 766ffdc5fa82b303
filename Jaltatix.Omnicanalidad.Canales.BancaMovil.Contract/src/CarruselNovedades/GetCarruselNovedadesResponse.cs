/*
 * Returns a carousel Version and description with its Novedad items, on top of BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades
{
    public class GetCarruselNovedadesResponse : BaseApiResponse
    {
        public string Version { get; set; }
        public string Descripcion { get; set; }
        public IEnumerable<Novedad> Novedades { get; set; }
    }
}
