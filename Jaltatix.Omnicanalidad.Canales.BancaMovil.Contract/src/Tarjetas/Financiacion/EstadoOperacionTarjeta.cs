namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
  #region EstadoOperacionTarjetaEnum

  /// <summary>
  /// Estados por los que puede pasar una operación de alta de financiación/reestructuración/cambio de modalidad a fraccionado.
  /// </summary>
  public enum EstadoOperacionTarjeta
  {
    //Valores propios de banca digital

    Iniciada = 0x0000,

    //Valores de las operaciones del EBA

    FirmaCancelada = 0x0001,

    /// <summary>
    /// Numbering shared with the other card operation state enums; FirmaCancelada comes before
    /// FirmaPendiente.
    /// </summary>
    FirmaPendiente = 0x0002,

    Aceptada = 0x0003,

    Procesando = 0x0004,

    Finalizada = 0x0005,

    ErrorEjecutarOperacion = 0x0006,

    Eliminada = 0x0007,

    Caducada = 0x0008,
    Autorizada = Aceptada
  }

  #endregion
}
