/*
 * Export formats Excel 1 and Pdf 2; 0 is unnamed.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public enum TipoDocumento
    {
        Excel = 1,
        Pdf = 2
    }
}
