/*
 * Parcial 0 and Total 1, the reverse of TipoTraspaso; Completo aliases Total.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoTraspasoExterno
    {
        Parcial = 0,
        Total = 1,
        Completo = Total
    }
}
