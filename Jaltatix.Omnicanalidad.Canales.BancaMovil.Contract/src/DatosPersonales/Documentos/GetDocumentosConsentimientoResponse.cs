/*
 * Lists consent documents, each with an identifier, a title and an optional date.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosPersonales.Documentos
{
    public class GetDocumentosConsentimientoResponse
    {
        public IEnumerable<Documento> Documentos { get; set; }
    }

    public class Documento
    {
        public string Id { get; set; }
        public string Titulo { get; set; }
        /// <summary>
        /// Fecha is nullable, so a document may come without a date.
        /// </summary>
        public DateTime? Fecha { get; set; }
    }
}
