/*
 * Response listing health coverages. Each CoberturaSaludDto ties one TipoProductoSalud to a
 * sequence of description strings, so one product type maps to several text lines.
 */
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
    /// <summary>
    /// Response de la llamada a GetCoberturasSeguroSalud
    /// </summary>
    public class GetCoberturasSeguroSaludResponse {
        public IEnumerable<CoberturaSaludDto> Coberturas { get; set; }
    }

    public class CoberturaSaludDto {
        public TipoProductoSalud Tipo { get; set; }
        public IEnumerable<string> Descripcion { get; set; }
    }
}
