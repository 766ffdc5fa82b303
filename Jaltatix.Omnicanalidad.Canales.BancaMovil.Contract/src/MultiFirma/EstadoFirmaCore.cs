/*
 * Core signing states 0-6, with FirmosInsuficientes implicitly 7; EjecutadaOK aliases Finalizada
 * at 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public enum EstadoFirmaCore
    {
        Iniciada = 0,
        Filtrada = 1,
        Pendiente = 2,
        Finalizada = 3,
        Cancelada = 4,
        Anulada = 5,
        Congelada = 6,
        FirmosInsuficientes,
        EjecutadaOK = Finalizada
    }
}
