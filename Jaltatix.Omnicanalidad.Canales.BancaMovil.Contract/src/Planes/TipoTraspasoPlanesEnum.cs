/*
 * Total is 0; Parcial and ENTRE_CUENTAS take the implicit 1 and 2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum TipoTraspasoPlanesEnum
    {
        Total=0,
        Parcial,
        ENTRE_CUENTAS
    }
}
