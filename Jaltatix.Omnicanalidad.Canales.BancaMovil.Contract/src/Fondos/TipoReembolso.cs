/*
 * Refund kinds Total 0 and Parcial 1, numbered like TipoTraspaso.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoReembolso
    {
        Total = 0,
        Parcial = 1
    }
}
