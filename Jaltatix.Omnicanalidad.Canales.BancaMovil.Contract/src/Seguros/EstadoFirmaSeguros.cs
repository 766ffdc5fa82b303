/*
 * Signature states 0 to 4; FirmaFinalizada shares 3 with Aceptada.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    public enum EstadoFirmaSeguros
    {
        Iniciada = 0,
        FirmaPendiente = 1,
        FirmaCancelada = 2,
        Aceptada = 3,
        Error = 4,
        FirmaFinalizada = Aceptada
    }
}
