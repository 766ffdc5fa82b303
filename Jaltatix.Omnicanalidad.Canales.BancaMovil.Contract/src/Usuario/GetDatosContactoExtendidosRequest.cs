/*
 * Empty request type for fetching extended contact data; it carries no fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetDatosContactoExtendidosRequest
    {
    }
}
