/*
 * Master data for the dental insurance flow: document links, informative and legal texts, and
 * lookup lists for payment methods, provinces and street types.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class GetDatosMaestrosSeguroDentalResponse : BaseApiResponse
    {
        public string UrlDocumentoPdfInfoPreviaCelebracionContrato { get; set; } = default!;
        public string UrlDocumentoPdfCondicionesParticulares { get; set; } = default!;
        public string UrlDocumentoCoberturasDental { get; set; } = default!;
        public string TextoInfoRelevanteCuestionarioSalud { get; set; } = default!;
        public string TextoInfoDatosSimulacion { get; set; } = default!;
        public string TextoCondicionesLegalesSeguroDental { get; set; } = default!;
        public string TextoTratamientoDatosPersonalesPublicidad { get; set; } = default!;
        /// <summary>
        /// Pairs each dental payment method with its display text; a list keeps the order they are
        /// sent in.
        /// </summary>
        public List<KeyValuePair<FormasPagoSeguroDental, string>> FormasPago { get; set; } = default!;
        public List<ProvinciaDto> Provincias { get; set; } = default!;
        public List<TipoVia> TiposVia { get; set; } = default!; 
    }
}
