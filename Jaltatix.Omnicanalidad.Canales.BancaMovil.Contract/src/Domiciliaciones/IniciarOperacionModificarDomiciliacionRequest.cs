/*
 * Adds no members, so the request body is exactly the fields of OperacionModificarDomiciliacion.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class IniciarOperacionModificarDomiciliacionRequest : OperacionModificarDomiciliacion
    {
    }
}
