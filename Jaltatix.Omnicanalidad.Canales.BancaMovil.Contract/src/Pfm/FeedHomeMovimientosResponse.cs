/*
 * Adds nothing to its base, so it starts with an empty movement array, MasDatos false and Skip 0.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{

    public class FeedHomeMovimientosResponse : FeedMovimientosResponse
    {
    }
}
