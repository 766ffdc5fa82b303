/*
 * Indefinido is -1; Anual through Bimestral take 0 to 4.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    public enum FormasPago
    {
        Indefinido = -1,
        Anual,
        Mensual,
        Trimestral,
        Semestral,
        Bimestral,
    }
}
