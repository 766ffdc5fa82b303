/*
 * Identifies by its Guid the stored document to fetch.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class ObtenerDocumentoRequest
    {
        public Guid IdDocumento { get; set; }
    }
}
