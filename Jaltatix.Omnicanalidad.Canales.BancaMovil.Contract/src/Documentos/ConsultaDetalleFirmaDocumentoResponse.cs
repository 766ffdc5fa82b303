/*
 * Returns the signing detail of one document: its identifier, detail text, creation date, type,
 * contract number and legal text, and the list of parties with their situation.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class ConsultaDetalleFirmaDocumentoResponse: BaseApiResponse 
    {
        public string IdDocumento { get; set; }
        public string Detalle { get; set; } 
        public DateTime FechaCreacion { get; set; }
        public string TipoDocumento { get; set; }
        public string NumeroContrato { get; set; }
        public string TextoLegal { get; set; }
        public List<IntervinienteConsultaDetalleFirmaDocumento> Intervinientes { get; set; }
        public string MessageError { get; set; }
    }
}
