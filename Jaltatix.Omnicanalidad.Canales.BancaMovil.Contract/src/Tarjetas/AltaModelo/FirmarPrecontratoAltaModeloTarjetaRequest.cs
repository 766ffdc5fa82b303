/*
 * Empty request for signing the card model precontract; it has no members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo
{
    public class FirmarPrecontratoAltaModeloTarjetaRequest
    {
    }
}
