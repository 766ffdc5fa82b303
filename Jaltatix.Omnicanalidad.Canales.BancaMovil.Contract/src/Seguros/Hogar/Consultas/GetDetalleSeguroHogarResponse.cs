using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.Consultas
{
    /// <summary>
    /// Respuesta de detalle de poliza de hogar
    /// </summary>
    public class GetDetalleSeguroHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Datos del tomador del seguro
        /// </summary>
        public DatosTomadorDto? DatosTomador { get; set; }

        /// <summary>
        /// Datos del seguro
        /// </summary>
        public DatosSeguroDto? DatosSeguro { get; set; }

        /// <summary>
        /// Datos de la vivienda
        /// </summary>
        public DatosViviendaDto? DatosVivienda { get; set; }

        /// <summary>
        /// Información de las coberturas y los capitales asegurados
        /// </summary>
        public IEnumerable<CoberturaCapitalesDto>? CoberturaCapitales { get; set; }
    }
}
