/*
 * Empty response type with no members and no base class other than object.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria
{
    public class CrearEventoAuditoriaOnboardingResponse
    {
    }
}
