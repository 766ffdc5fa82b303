/*
 * Asks for the NumeroDeOficinas offices nearest a latitude and longitude, narrowed by a
 * TipoFiltroLocalizacionOficinas value.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas
{
    public class ObtenerLocalizacionDeOficinasMasCercanasRequest
    {
        public decimal Latitud { get; set; }
        public decimal Longitud { get; set; }
        public int NumeroDeOficinas { get; set; }
        public TipoFiltroLocalizacionOficinas TipoFiltro { get; set; }
    }
}
