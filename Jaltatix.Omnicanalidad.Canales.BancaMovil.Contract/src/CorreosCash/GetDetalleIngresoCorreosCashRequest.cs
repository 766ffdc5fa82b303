/*
 * Request type with no members, so it carries no parameters.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class GetDetalleIngresoCorreosCashRequest
    {
    }
}
