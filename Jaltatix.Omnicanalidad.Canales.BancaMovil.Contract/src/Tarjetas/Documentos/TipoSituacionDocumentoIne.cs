/*
 * Lists document situation codes, including two aliases that reuse existing values.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos
{
  #region TipoSituacionDocumentoIne

  /// <summary>
  /// Mirrors TipoSituacionINE, value for value.
  /// </summary>
  public enum TipoSituacionDocumentoIne
  {
    INEyContrato = 0,

    NoINEnoContrato = 1,

    NoINEyContrato = 2,
    /// <summary>
    /// Implicit values continue from 2, so EMITIDO_CONFIRMAR is 3 and Firmado is 7; inserting a
    /// member above them shifts them all.
    /// </summary>
    EMITIDO_CONFIRMAR,
    CorrectoSincronizado,
    NoExiste,
    Pendiente,
    Firmado,
    /// <summary>
    /// NoDocumentacion equals 1 and Obligatorio equals 0, so ToString on those values may give
    /// either name.
    /// </summary>
    NoDocumentacion = NoINEnoContrato,
    Obligatorio = INEyContrato
    }

  #endregion
}
