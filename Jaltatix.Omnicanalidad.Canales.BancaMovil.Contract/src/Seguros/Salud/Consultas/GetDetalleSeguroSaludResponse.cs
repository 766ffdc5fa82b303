using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Consultas
{
    /// <summary>
    /// Respuesta de detalle de poliza de salud
    /// </summary>
    public class GetDetalleSeguroSaludResponse : BaseApiResponse
    {
        /// <summary>
        /// Datos del tomador del seguro
        /// </summary>
        public DatosTomadorDto DatosTomador { get; set; } = default!;

        /// <summary>
        /// Datos del seguro
        /// </summary>
        public DatosSeguroDto DatosSeguro { get; set; } = default!;

        /// <summary>
        /// Información de las coberturas y los capitales asegurados
        /// </summary>
        public IEnumerable<CoberturaCapitalesDto> CoberturaCapitales { get; set; } = default!;

        /// <summary>
        /// Datos de los asegurados
        /// </summary>
        public IEnumerable<AseguradoDto> ListAsegurados { get; set; } = default!;
    }
}
