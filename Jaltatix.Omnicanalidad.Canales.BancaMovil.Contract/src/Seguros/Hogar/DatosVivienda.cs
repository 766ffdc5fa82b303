using SegurValuaCommonDto = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.SegurValuaCommonDto;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Datos generales de la vivienda
    /// </summary>
    public class DatosVivienda
    {
        /// <summary>
        /// Año en el que se construyeron la vivienda
        /// </summary>
        public short AnioConstruccion { get; set; }

        /// <summary>
        /// Año de la última rehabilitación de la vivienda
        /// </summary>
        public short? AnioRehabilitacion { get; set; }

        /// <summary>
        /// Tipo de construcción de la vivienda
        /// </summary>
        public TipoConstruccion TipoConstruccion { get; set; }

        /// <summary>
        /// Calidad de la construcción de la vivienda
        /// </summary>
        public SegurValuaCommonDto.TipoCalidadViviendaDto CalidadConstruccion { get; set; }

        /// <summary>
        /// Tipo de vivienda
        /// </summary>
        public SegurValuaCommonDto.TipoViviendaDto TipoVivienda { get; set; }

        /// <summary>
        /// Usos de vivienda
        /// </summary>
        public SegurValuaCommonDto.UsoViviendaDto UsoVivienda { get; set; }

        /// <summary>
        /// Metros cuadrados construidos en la vivienda
        /// </summary>
        public int MetrosConstruidos { get; set; }

        /// <summary>
        /// Metros cuadrados construidos en los anexos de la vivienda
        /// </summary>
        public int? MetrosAnexos { get; set; }

        /// <summary>
        /// Número de aseos de la vivienda
        /// </summary>
        public int NumeroAseos { get; set; }
    }
}
