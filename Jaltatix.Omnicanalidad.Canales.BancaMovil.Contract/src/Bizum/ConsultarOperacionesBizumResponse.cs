/*
 * Operation query answer: a success flag, a list of InformacionOperacionesDto, error code and
 * text, and message-level metadata held as strings, the creation timestamp included, so no date
 * parsing happens here.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class ConsultarOperacionesBizumResponse : BaseApiResponse
    {
        public bool Resultado { get; set; }
        public List<InformacionOperacionesDto> InformacionOperaciones { get; set; }
        public string CodigoError { get; set; }
        public string TextoError { get; set; }
        public string EstadoGeneralOperacion { get; set; }
        public string IdentificacionMensaje { get; set; }
        public string FechaHoraCreacionMensaje { get; set; }
        public string IdentificacionOriginalMensaje { get; set; }
        public string EstadoOriginalOperacion { get; set; }
        public string BicBanco { get; set; }
    }
}
