namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.ConsentimientoTGSS
{
  #region IndicadorDocumento

  /// <summary>
  /// Indicador de documentación
  /// </summary>
  public enum IndicadorDocumento
  {
    /// <summary>
    /// SACAR DOCUMENTO
    /// </summary>
    SacarDocumento = 0,

    /// <summary>
    /// NO SACAR DOCUMENTO
    /// </summary>
    NoSacarDocumento = 1,
  }

  #endregion

  #region IndicadorMantenimiento

  /// <summary>
  /// Indicador de Consentimiento TGSS
  /// </summary>
  public enum IndicadorMantenimiento
  {
    /// <summary>
    /// Consiente decision automatizada TGSS
    /// </summary>
    Consiente = 0,

    /// <summary>
    /// No Consiente decision automatizada TGSS
    /// </summary>
    NoConsiente = 1
  }

  #endregion

  #region OrigenMantenimiento

  /// <summary>
  /// Origen de mantenimiento de Consentimiento TGSS
  /// </summary>
  public enum OrigenMantenimiento
  {
    /// <summary>
    /// DESDE ARCO
    /// </summary>
    ARCO = 1,

    /// <summary>
    /// OTRAS APLICACIONES
    /// </summary>
    Resto = 2
  }

  #endregion
}
