/*
 * Empty request body for deleting a document; it declares no properties.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class BorrarDocumentoRequest
    {
    }
}
