/*
 * Suspension kinds 0-1; Anulacion follows implicitly as 2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoSuspensionFondos
    {
        Indefinido = 0,
        Temporal = 1,
        Anulacion
    }
}
