/*
 * Returns one document with its legal text, type, date, contract, count of accepted signatures,
 * overall signing state and each party's signing state.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class ConsultaDocumentoResponse : BaseApiResponse
    {
        public string Id { get; set; }
        public string TextoLegal { get; set; }
        public string TipoDocumento { get; set; }
        public DateTime FechaDocumento { get; set; }
        public string Contrato { get; set; }
        /// <summary>
        /// FirmasAceptadas is a plain count; this type does not tie it to the number of entries in
        /// Intervinientes.
        /// </summary>
        public int FirmasAceptadas { get; set; }
        public EstadoFirmaDocumento EstadoFirma { get; set; }
        public List<IntervinienteConsultaDocumentoDto> Intervinientes { get; set; }
        public bool EsFirmado { get; set; }
        public string MessageError { get; set; }
    }
}
