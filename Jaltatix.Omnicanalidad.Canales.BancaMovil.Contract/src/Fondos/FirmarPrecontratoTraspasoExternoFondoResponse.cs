/*
 * Response to signing an external-transfer precontract. Everything it carries comes from
 * BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class FirmarPrecontratoTraspasoExternoFondoResponse: BaseApiResponse
    {
    }
}
