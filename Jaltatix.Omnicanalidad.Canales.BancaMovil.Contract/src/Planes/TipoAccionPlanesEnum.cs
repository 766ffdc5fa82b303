/*
 * Four plan actions numbered 0 to 3; FIRMA shares 0 with Alta.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum TipoAccionPlanesEnum
    {
        Alta = 0,
        Anular = 1,
        Suspension = 2,
        Modificacion = 3,
        FIRMA = Alta
    }
}
