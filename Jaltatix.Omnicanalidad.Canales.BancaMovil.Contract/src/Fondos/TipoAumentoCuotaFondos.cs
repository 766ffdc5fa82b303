/*
 * Quota increase kinds 0-2; Fijo at 1 has two aliases.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoAumentoCuotaFondos
    {
        Porcentual = 0,
        Fijo = 1,
        Euros = Fijo,
        PorImporteFijo = Fijo,
        Constante = 2
    }
}
