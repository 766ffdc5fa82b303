/*
 * Empty response type that carries no data.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria
{
    public class CrearEventoAuditoriaResponse
    {
    }
}
