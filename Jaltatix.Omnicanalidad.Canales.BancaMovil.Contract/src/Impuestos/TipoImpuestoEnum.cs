/*
 * Tax kinds 0-2; Poliza follows implicitly as 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public enum TipoImpuestoEnum
    {
        AEAT = 0,
        SeguridadSocial = 1,
        TasasTributosRecibos = 2,
        Poliza
    }
}
