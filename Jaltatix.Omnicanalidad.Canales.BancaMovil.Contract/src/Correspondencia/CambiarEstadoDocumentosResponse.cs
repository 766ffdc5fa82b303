/*
 * Response type with no members and no base class.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class CambiarEstadoDocumentosResponse
    {
    }
}
