/*
 * Response to finishing an external-transfer cancellation. It adds no members to BaseFirmaFondos.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class FinalizarAnulacionTraspasoExternoFondoResponse: BaseFirmaFondos
    {
    }
}
