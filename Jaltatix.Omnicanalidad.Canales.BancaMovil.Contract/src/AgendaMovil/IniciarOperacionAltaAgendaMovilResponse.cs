/*
 * Adds no members to IniciarOperacionResponse and only gives the start-add result its own type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public class IniciarOperacionAltaAgendaMovilResponse : IniciarOperacionResponse
    {
    }
}
