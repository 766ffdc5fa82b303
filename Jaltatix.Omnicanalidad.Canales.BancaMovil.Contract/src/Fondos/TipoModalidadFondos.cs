/*
 * Fund modes 0-1; Automatica follows as 2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoModalidadFondos
    {
        Aportaciones = 0,
        Reembolsos = 1,
        Automatica
    }
}
