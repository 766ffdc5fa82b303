/*
 * Multi-signature states 0-2, then Firmado 3 and Enviado 4.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public enum EstadoMultifirmaEnum
    {
        Iniciada = 0,
        Procesando = 1,
        Ejecutada = 2,
        Firmado,
        Enviado
    }
}
