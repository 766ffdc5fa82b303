/*
 * Starts the signing of a document, naming it only by its identifier.
 */
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class IniciarFirmaDocumentoRequest
    {
        public string IdDocumento { get; set; }
    }
}
