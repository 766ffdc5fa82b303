/*
 * Response to finishing a purchase cancellation. It adds no members to FinalizarFirmaSPAResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class FinalizarAnulacionCompraFondoResponse: FinalizarFirmaSPAResponse
    {
	}
}
