/*
 * Adds nothing to BaseFirmaAgendaMovilResponse and only gives the finish-removal result its own
 * type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public class FinalizarOperacionBajaAgendaMovilResponse : BaseFirmaAgendaMovilResponse
    {
    }
}
