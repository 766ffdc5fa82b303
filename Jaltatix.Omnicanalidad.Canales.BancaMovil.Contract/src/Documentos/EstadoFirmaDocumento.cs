/*
 * Document signing states 0-2; Completada aliases Firmado at 0.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public enum EstadoFirmaDocumento
    {
        Firmado = 0,
        Completada = Firmado,
        FirmadoFirmasPendientes = 1,
        PendienteFirma = 2
    }
}
