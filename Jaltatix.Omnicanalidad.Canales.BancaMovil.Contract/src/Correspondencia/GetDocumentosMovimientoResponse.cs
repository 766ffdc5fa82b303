/*
 * Response listing the documents tied to a movement. Each InfoDocumentoDto gives a reference code,
 * a description and a date.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class GetDocumentosMovimientoResponse
    {
        public IEnumerable<InfoDocumentoDto> InfoDocumentos { get; set; }
    }

    public class InfoDocumentoDto
    {
        public string CodigoReferencia { get; set; }
        public string Descripcion { get; set; }
        public DateTime Fecha { get; set; }
    }
}
