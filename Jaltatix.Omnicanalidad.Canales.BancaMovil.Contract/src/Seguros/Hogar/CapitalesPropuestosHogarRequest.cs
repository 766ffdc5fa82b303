using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using SegurValuaCommonDto = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.SegurValuaCommonDto;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Consulta de los capitales propuestos a asegurar dado los datos de la vivienda
    /// </summary>
    public class CapitalesPropuestosHogarRequest
    {
        /// <summary>
        /// Metros cuadrados de la vivienda
        /// </summary>
        public int MetrosCuadradosVivienda { get; set; }

        /// <summary>
        /// Valor de tasacion
        /// </summary>
        public int ValorTasacion { get; set; }

        /// <summary>
        /// Calidad de la vivienda
        /// </summary>
        public SegurValuaCommonDto.TipoCalidadViviendaDto TipoCalidadVivienda { get; set; }

        /// <summary>
        /// Tipo de vivienda
        /// </summary>
        public SegurValuaCommonDto.TipoViviendaDto TipoVivienda { get; set; }

        /// <summary>
        /// Uso de la vivienda
        /// </summary>
        public SegurValuaCommonDto.UsoViviendaDto UsoVivienda { get; set; }
    }
}
