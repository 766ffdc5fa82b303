/*
 * Asks for offices within DistanciaKm kilometres of a latitude and longitude, narrowed by a
 * TipoFiltroLocalizacionOficinas value.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas {
public class ObtenerLocalizacionDeOficinasAreaRequest
    {
        public decimal Latitud { get; set; }
        public decimal Longitud { get; set; }
        public decimal DistanciaKm { get; set; }
        public TipoFiltroLocalizacionOficinas TipoFiltro { get; set; }
    }
}
