/*
 * Transfer kinds Total 0 and Parcial 1; TipoTraspasoExterno swaps these numbers.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoTraspaso
    {
        Total = 0,
        Parcial = 1
    }
}
