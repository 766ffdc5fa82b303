namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
  #region EnumIndicadorEnvio

  /// <summary>
  /// Indicador de envío
  /// </summary>
  public enum IndicadorEnvioDto
  {
    /// <summary>
    /// Oficina
    /// </summary>
    Oficina = 0x0000,

    /// <summary>
    /// Domicilio
    /// </summary>
    Domicilio = 0x0001
  }

  #endregion

  #region EstadoFirmaContratacionTarjetaEnum

  /// <summary>
  /// Estados por los que puede pasar la firma de la contratación de tarjeta
  /// </summary>
  public enum EstadoFirmaContratacionTarjeta
  {
    /// <summary>
    /// 0 means finished, so a status field left unset reads as finalized.
    /// </summary>
    Finalizada = 0,

    PendienteFirma = 1,

    Error = 2,

    ErrorValidacion = 3
  }

  #endregion
}
