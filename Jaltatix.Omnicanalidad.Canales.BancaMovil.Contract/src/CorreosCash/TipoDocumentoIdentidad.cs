/*
 * Identity document kinds 1 and 2; 0, the default, has no member.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public enum TipoDocumentoIdentidad
    {
        DNI = 1,
        NIE = 2
    }
}
