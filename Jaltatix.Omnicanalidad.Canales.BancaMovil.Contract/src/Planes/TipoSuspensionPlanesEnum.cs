/*
 * Two suspension kinds: Indefinido 0 and Temporal the implicit 1.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum TipoSuspensionPlanesEnum
    {
        Indefinido=0,
        Temporal
    }
}
