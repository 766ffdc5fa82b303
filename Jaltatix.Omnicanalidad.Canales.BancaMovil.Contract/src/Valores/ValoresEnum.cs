/*
 * Securities enums for signature state, action, document kind and operation kind, each numbered
 * from 0.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
  /// <summary>
  /// Has the same names and values, 0 to 3, as EstadoFirmaContratacionTarjeta.
  /// </summary>
  public enum EstadoFirmaValores
  {
    Finalizada = 0,

    PendienteFirma = 1,

    Error = 2,

    ErrorValidacion = 3
  }

  public enum TipoAccionValores
  {
    Alta = 0,

    Anular = 1,

    Suspension = 2,

    Modificacion = 3,

    AnulacionModificacion = 4
  }

  public enum TipoDocumentoValores
  {
    PreContrato = 0,

    PreAnexo = 1,

    Contrato = 2,

    Anexo = 3
  }

  public enum TipoOperacionValores
  {
    Reedicion = 0,

    AltaCuenta = 1
  }
}
