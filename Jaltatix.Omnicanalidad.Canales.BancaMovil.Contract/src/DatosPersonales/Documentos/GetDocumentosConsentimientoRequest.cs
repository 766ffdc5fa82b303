/*
 * Has no fields, so the request sends nothing beyond its type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosPersonales.Documentos
{
    public class GetDocumentosConsentimientoRequest
    {
    }
}
