namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo
{
  #region EstadoFirmaAltaModeloTarjetaEnum

  /// <summary>
  /// Finalizada is 0, so a default value reads as finished rather than pending.
  /// </summary>
  public enum EstadoFirmaAltaModeloTarjeta
  {
    Finalizada = 0,

    PendienteFirma = 1,

    Error = 2,

    ErrorValidacion = 3,
    Aceptada = Finalizada
    }

  #endregion

  #region EstadoOperacionAltaModeloTarjetaEnum

  /// <summary>
  /// The numbers must match the operation codes listed under the EBA comment; do not renumber them.
  /// </summary>
  public enum EstadoOperacionAltaModeloTarjeta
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
    Finalizado = Finalizada
    }

  #endregion

  #region IndicadorEnvioAltaModeloEnum

  /// <summary>
  /// Indicador de envío del Alta Modelo
  /// </summary>
  public enum IndicadorEnvioAltaModeloDto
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

  #region IndicadorOrigenAltaModeloDto

  /// <summary>
  /// Indicador de Origen del Alta Modelo
  /// </summary>
  public enum IndicadorOrigenAltaModeloDto
  {
    /// <summary>
    /// Alta Modelo
    /// </summary>
    AltaModelo = 0x0000,

    /// <summary>
    /// Duplicado
    /// </summary>
    Duplicado = 0x0001
  }

  #endregion

  #region MotivoSolicitudTarjetaDto

  /// <summary>
  /// Motivo de solicitud de emisión de tarjeta
  /// </summary>
  public enum MotivoSolicitudTarjetaDto
  {
    /// <summary>
    /// Extravío
    /// </summary>
    Extravio = 0,

    /// <summary>
    /// Robo
    /// </summary>
    Robo = 1,

    /// <summary>
    /// Deterioro en el plástico
    /// </summary>
    Deterioro = 2,

    /// <summary>
    /// Malfuncionamiento del chip
    /// </summary>
    MalFuncionamiento = 3,
    NoRecibida,
    Invalido
  }

  #endregion

  #region TipoSituacionINE

  /// <summary>
  /// Same members and values as TipoSituacionDocumentoIne; keep them identical.
  /// </summary>
  public enum TipoSituacionINE
  {
    INEyContrato = 0,

    NoINEnoContrato = 1,

    NoINEyContrato = 2,
    NoBloqueadaNoEmitida
    }

  #endregion
}
