/*
 * Empty request for signing the card contracting precontract; it has no members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class FirmarPrecontratoContratacionTarjetaRequest
    {
    }
}
