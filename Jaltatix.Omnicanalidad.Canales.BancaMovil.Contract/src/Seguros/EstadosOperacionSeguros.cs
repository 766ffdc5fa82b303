/*
 * Seven states 0 to 6; FirmaPendiente is 2 here but 1 in EstadoFirmaSeguros.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    public enum EstadosOperacionSeguros
    {
        Iniciada = 0,
        NoAutorizada = 1,
        FirmaPendiente = 2,
        Procesando = 3,
        FirmaCancelada = 4,
        Finalizada = 5,
        Error = 6
    }
}
