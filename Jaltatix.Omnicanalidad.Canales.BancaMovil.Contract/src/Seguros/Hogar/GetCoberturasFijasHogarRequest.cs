using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using SegurValuaCommonDto = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.SegurValuaCommonDto;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Consulta de las coberturas fijas
    /// </summary>
    public class GetCoberturasFijasHogarRequest
    {
        /// <summary>
        /// Uso de la vivienda
        /// </summary>
        public SegurValuaCommonDto.UsoViviendaDto UsoVivienda { get; set; }
    }
}
