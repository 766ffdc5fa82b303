namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
  #region EstadoFirmaDto

  /// <summary>
  /// Estado en el que se encuentra la firma de la operativa
  /// </summary>
  public enum EstadoFirmaRecargaMovil
  {
    /// <summary>
    /// Same values as EstadoFirmaTarjeta.
    /// </summary>
    Iniciada = 0,

    FirmaPendiente = 1,

    FirmaCancelada = 2,

    Aceptada = 3,

    Error = 4,
    Procesando = Aceptada
    }

  #endregion

  #region EstadoOperacionTarjetaEnum

  /// <summary>
  /// Has the same name as the enum in Tarjetas.Financiacion, so files using both namespaces need a
  /// qualified name.
  /// </summary>
  public enum EstadoOperacionTarjeta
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
    EnProceso = Procesando
  }

  #endregion

}
