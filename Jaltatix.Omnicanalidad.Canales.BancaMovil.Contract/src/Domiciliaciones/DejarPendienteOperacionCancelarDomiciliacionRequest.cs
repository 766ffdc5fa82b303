/*
 * Adds no members, so the request body is exactly the fields of OperacionCancelarDomiciliacion.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class DejarPendienteOperacionCancelarDomiciliacionRequest : OperacionCancelarDomiciliacion
    {
    }
}
