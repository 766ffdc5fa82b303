/*
 * Response to finishing an external transfer. It adds no members to BaseFirmaFondos.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class FinalizarTraspasoExternoFondoResponse: BaseFirmaFondos
    {
	}
}
