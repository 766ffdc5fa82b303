/*
 * Amount kinds 0-1, then Importe 2 and Participaciones 3, which are numbered implicitly.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoImporteFondos
    {
        Total = 0,
        Parcial = 1,
        Importe,
        Participaciones
    }
}
