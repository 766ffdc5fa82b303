/*
 * Five process states, 0 to 4, with aliases: two for Iniciada, one for Reintentada, three for
 * Finalizada and two for Pendiente.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca
{
    public enum EstadoProcesoSca
    {
        Iniciada = 0,
        Reintentada = 1,
        Finalizada = 2,
        Error = 3,
        Pendiente = 4,
        OTP_Validado = Finalizada,
        Inicializado = Iniciada,
        Reintento = Reintentada,
        Iniciado = Iniciada,
        EnCurso = Pendiente,
        Exitoso = Finalizada,
        Finalizado = Finalizada,
        PendienteValidacion = Pendiente
    }
}
