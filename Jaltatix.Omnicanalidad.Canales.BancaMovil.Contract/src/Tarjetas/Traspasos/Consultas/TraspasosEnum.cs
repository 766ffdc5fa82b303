namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Consultas
{
  #region EstadoOperacionTraspasoTarjetaEnum

  /// <summary>
  /// Shares the card operation numbering from Iniciada = 0 to Caducada = 8.
  /// </summary>
  public enum EstadoOperacionTraspasoTarjeta
  {
    //Valores propios de banca digital

    Iniciada = 0x0000,

    //Valores de las operaciones del EBA

    FirmaCancelada = 0x0001,

    FirmaPendiente = 0x0002,

    Aceptada = 0x0003,

    Procesando = 0x0004,

    Finalizada = 0x0005,

    ErrorEjecutarOperacion = 0x0006,

    Eliminada = 0x0007,

    Caducada = 0x0008,
    CONFIRMADA = Aceptada
    }

  #endregion

  #region TipoFlujoEnum

  /// <summary>
  /// Tipo de flujo de la operativa
  /// </summary>
  public enum TipoFlujo
  {
    /// <summary>
    /// Starts at 1; 0 matches no flow.
    /// </summary>
    TraspasoATarjeta = 1,

    TraspasoDesdeTarjeta = 2,
    OTROS_TIPOS_TARJETAS
    }

  #endregion

  #region TipoOperacionTraspasoTarjeta

  /// <summary>
  /// Each name reads origin then destination, for example CreditoCuenta moves money from a credit
  /// card to an account.
  /// </summary>
  public enum TipoOperacionTraspasoTarjeta
  {
    CuentaCredito = 1,
    CuentaPrepago = 2,
    PrepagoCredito = 3,
    CreditoPrepago = 4,
    CreditoCuenta = 5,
    PrepagoCuenta = 6,
    INMEDIATA
    }

  #endregion
}
