/*
 * Questionnaire, signature, payment, result and data-type enums for life insurance.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
  public enum EstadoCuestionario
  {
    PendienteCumplimentar = 0,

    CumplimentadoEmitible = 1,

    CumplimentadoNoEmitible = 2,

    Error = 3
  }

  public enum EstadoFirmaContratacionSeguroVida
  {
    PendienteFirma = 1,

    FirmadaNoEjecutada = 2,

    Aceptada = 3,

    Error = 4
  }

  /// <summary>
  /// Values do not match FormaPagoSeguroSalud: Anual is 12 here and 0 there. No member here is 0.
  /// </summary>
  public enum FormaPagoSeguroVida
  {
    Mensual = 1,
    Trimestral = 3,
    Semestral = 6,
    Anual = 12
  }

  public enum StatusSeguroVida
  {
    Completed = 0,
    Rejected = 1,
    Error = 2
  }

  public enum TipoDatoSeguroVida
  {
    Texto = 0,

    Fecha = 1,

    Decimal = 2,

    Titulo = 3,
    /// <summary>
    /// NumeroPoliza takes 4 and TDocumento takes 5.
    /// </summary>
    NumeroPoliza,
    TDocumento
    }
}
