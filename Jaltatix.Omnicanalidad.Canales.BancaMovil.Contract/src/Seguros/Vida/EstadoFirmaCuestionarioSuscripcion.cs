/*
 * Signature states of a subscription questionnaire, numbered 1 to 4, with no member for 0.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
  public enum EstadoFirmaCuestionarioSuscripcion
  {
    PendienteFirma = 1,

    FirmadaNoEjecutada = 2,

    Aceptada = 3,

    Error = 4
  }
}
