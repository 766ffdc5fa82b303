namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
  /// <summary>
  /// Finalizada is 0, so an unset result reads as success.
  /// </summary>
  public enum EstadoFinalTransferencia
  {
    Finalizada = 0,

    PendienteFirma = 1,

    FirmadaNoEjecutada = 2,

    Error = 3,

    ErrorValidacion = 4,

    ErrorAutorizacion = 5,

    ErrorLimites = 6
  }

  /// <summary>
  /// Codes differ from EstadoOperacionOrdenPeriodica, for example FirmaPendiente is 4 here and 2
  /// there; never cast between them.
  /// </summary>
  public enum EstadoOperacionMovimiento
  {
    Iniciada = 0x0000,

    NoAutorizada = 0x0001,

    ValidacionLimites = 0x0002,

    LimitesInvalidos = 0x0003,

    FirmaPendiente = 0x0004,

    Procesando = 0x0005,

    FirmaCancelada = 0x0006,

    Finalizada = 0x0007,

    Error = 0x0008,

    /// <summary>
    /// Sits at 9 in both this enum and EstadosOperacionTransferencia; the two enums diverge only
    /// after 12.
    /// </summary>
    BlanqueoCapital = 0x0009,

    Eliminada = 0x000A,

    FirmadaNoEjecutada = 0x000B,

    Caducada = 0x000C,
    EnProceso = Procesando,
    Aceptada = Finalizada
    }

  public enum EstadoOperacionOrdenPeriodica
  {
    Iniciada = 0x0000,
    NoAutorizada = 0x0001,
    FirmaPendiente = 0x0002,
    Procesando = 0x0003,
    FirmaCancelada = 0x0004,
    Finalizada = 0x0005,
    ErrorOperacion = 0x0006,
    Eliminada = 0x0007,
    Caducada = 0x0008,
    PendienteEjecutar,
    ValidaciónNoOk,
    Denegada
    }

  public enum EstadoPeriodicaEnum
  {
    /// <summary>
    /// Periódica activa
    /// </summary>
    Activa = 0,

    /// <summary>
    /// Periódica inactiva
    /// </summary>
    Inactiva = 1
  }

  public enum EstadoSimulacionInternacional
  {
    Completed = 0,

    Error = 1,

    FueraHorario = 2,
    Rejected,
    Aceptado = Completed
    }

  /// <summary>
  /// Same as EstadoOperacionMovimiento up to Caducada = 12, and adds PdteConfirmacion = 13.
  /// </summary>
  public enum EstadosOperacionTransferencia
  {
    Iniciada = 0,

    NoAutorizada = 1,

    ValidacionLimites = 2,

    LimitesInvalidos = 3,

    FirmaPendiente = 4,

    Procesando = 5,

    FirmaCancelada = 6,

    Finalizada = 7,

    ErrorTransferencia = 8,

    BlanqueoCapital = 9,

    Eliminada = 10,

    FirmadaNoEjecutada = 11,

    Caducada = 12,

    PdteConfirmacion = 13,
    AnulacionAceptada,
    FinErroneoConexion,
    ValidaciónNoOk,
    Denegada
    }

  /// <summary>
  /// Critical is 4, not 3, so a cast from 3 has no name.
  /// </summary>
  public enum InfoErrorSeverityLevel
  {
    Info = 0,

    Warning = 1,

    Error = 2,

    Critical = 4,
    Informational = Info
    }

  public enum ModalidadTransferencia
  {
    Sepa = 0x0000,

    Inmediata = 1
  }

  /// <summary>
  /// Tipo de duración: Indefinido(Por defecto), Número de pagos o Fecha
  /// </summary>
  public enum TipoDuracion
  {
    /// <summary>
    /// NumeroPagos is 0 and is therefore the default value, even though the summary names
    /// Indefinido as the default.
    /// </summary>
    NumeroPagos = 0x0000,
    Indefinido = 0x0001,
    Fecha = 0x0002,
    Repeticiones = NumeroPagos,
    FechaConcreta = Fecha,
    Indefinida = Indefinido
  }

  /// <summary>
  /// Tipos de operaciones periódicas
  /// </summary>
  public enum TipoOperacionPeriodica
  {
    AltaTransferencia = 0,
    AltaTraspasoCuenta = 1,
    AltaTraspasoTarjeta = 2,
    Modificacion = 3,
    Baja = 4,
    AltaOrden
    }

  /// <summary>
  /// Two-letter codes are sent as they are; the member order does not follow the pairing given in
  /// the comments.
  /// </summary>
  public enum TipoOperacionVop
  {
    //Misma entidad, misma sucursal
    TI = 0,
    //Misma entidad, diferente sucursal
    TS = 1,
    //Otra entidad, misma sucursal
    OS = 2,
    //Otra entidad, diferente sucursal
    OI = 3,
    //Transferencia SEPA Misma entidad, diferente sucursal
    FS = 4,
    //Transferencia SEPA Misma entidad, misma sucursal
    FI = 5,
    //Transferencia SEPA Otra entidad, misma sucursal
    CS = 6,
    //Transferencia SEPA Otra entidad, diferente sucursal
    CI = 7,
    Standard,
    Instant,
    SEPA,
    NoSEPA,
    Periodica,
    Transferencia
  }

  public enum TipoTransferenciaDto
  {
    Sepa = 0x0000,

    Inmediata = 1,

    Urgente = 2,

    Internacional = 3,
    Omf,
    SEPABonificacion,
    Tercero
    }

  public enum TipoTransferenciaPeriodicaEnum
  {
    /// <summary>
    /// Alta de una transferencia periódica
    /// </summary>
    Transferencia = 0,

    /// <summary>
    /// Alta de un traspaso de cuenta periódica
    /// </summary>
    TraspasoCuenta = 1,

    /// <summary>
    /// Alta de un traspaso de tarjeta periódico
    /// </summary>
    TraspasoTarjeta = 2,
    MiariACuenta = TraspasoCuenta,
    MiariAMitarjeta = TraspasoTarjeta,
    MiariATerceros = Transferencia
  }

  /// <summary>
  /// Member names are the result codes and must be kept as written.
  /// </summary>
  public enum VerificationOfPayeeResult
  {
    /// <summary>
    /// Se ha localizado una única constancia que coincide con el NIF informado y el nombre completo informado.
    /// </summary>	
    MTCH = 0,

    /// <summary>
    /// Se ha localizado una única constancia con el NIF informado pero con un nombre distinto al informado.
    /// </summary>
    CMTC = 1,

    /// <summary>
    /// No se ha localizado constancia con el NIF informado.
    /// </summary>	
    NMTC = 2,

    /// <summary>
    ///  No es posible determinar el resultado de la comprobación por no existir esta funcionalidad.
    /// </summary>			
    NOAP = 3,
    Error,
    Pendiente,
    VopCemAccountNameMatchOk = MTCH
    }
}
