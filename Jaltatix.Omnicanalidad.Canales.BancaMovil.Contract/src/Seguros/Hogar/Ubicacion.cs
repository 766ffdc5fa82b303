using SegurValuaCommonDto = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.SegurValuaCommonDto;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Ubicación del inmueble
    /// </summary>
    public class Ubicacion
    {
        /// <summary>
        /// Código postal del inmueble
        /// </summary>
        public string? CodigoPostal { get; set; }

        /// <summary>
        /// Localidad del inmueble
        /// </summary>
        public string? Localidad { get; set; }

        /// <summary>
        /// Provincia del inmueble
        /// </summary>
        public string? Provincia { get; set; }

        /// <summary>
        /// Tipo de via del inmueble
        /// </summary>
        public TipoVia TipoVia { get; set; }

        /// <summary>
        /// Nombre de la via del inmueble
        /// </summary>
        public string? NombreVia { get; set; }

        /// <summary>
        /// Número de la vivienda
        /// </summary>
        public string? NumeroVia { get; set; }

        /// <summary>
        /// Resto de domicilio de la vivienda
        /// </summary>
        public string? RestoDomicilio { get; set; }

        /// <summary>
        /// Datos de la ubicación del seguro (dentro de SegurValuaCommonDto)
        /// </summary>
        public SegurValuaCommonDto.UbicacionDto DatosUbicacion { get; set; } = default!;
    }
}
