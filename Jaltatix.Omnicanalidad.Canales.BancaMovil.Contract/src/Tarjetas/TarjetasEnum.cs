/*
 * Card enums for signature and operation states, card status, channel operability, payment modes,
 * block reasons, document downloads and card types. Many members are aliases that share a value
 * with an earlier name, so a value can print under either name. Members without an initializer
 * take the previous value plus one.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
  using System.ComponentModel;

  #region EstadoFirmaTarjetaEnum

  public enum EstadoFirmaTarjeta
  {
    Iniciada = 0,

    FirmaPendiente = 1,

    FirmaCancelada = 2,

    Aceptada = 3,

    Error = 4,
    /// <summary>
    /// COMPLETO and Firmada are both 3, the same value as Aceptada.
    /// </summary>
    COMPLETO = Aceptada,
    Firmada = Aceptada
    }

  #endregion

  #region EstadoOperacionCambioModalidadPagoTarjetaEnum

  /// <summary>
  /// Uses the same values 0 to 8 as the other card operation-state enums, with Iniciada as the
  /// default 0.
  /// </summary>
  public enum EstadoOperacionCambioModalidadPagoTarjeta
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

    Caducada = 0x0008
  }

  #endregion

  #region EstadoTarjeta

  public enum EstadoTarjeta
  {
    Viva = 0,

    Inactiva = 1,

    Cancelada = 2,

    Historica = 3,

    Negativa = 4
  }

  #endregion

  #region Enumerado Internet

  public enum EnumOperatoriaInternetServiceResponse
  {
    SinRestricciones = 0,
    SoloComercioSeguro = 1,
    NoAdmitido = 2,
    /// <summary>
    /// Activado is 0, the same value as SinRestricciones.
    /// </summary>
    Activado = SinRestricciones
    }

  #endregion

  #region Enumerado Comercio

  public enum EnumOperatoriaComercioServiceResponse
  {
    NacionalInternacional = 0,
    /// <summary>
    /// Values 1 and 2 have no name, so casting either one gives an unnamed value. The same holds
    /// for the Cajero enum below.
    /// </summary>
    NingunEntorno = 3,
    Activado = NacionalInternacional
    }

  #endregion

  #region Enumerado Cajero

  public enum EnumOperatoriaCajeroServiceResponse
  {
    NacionalInternacional = 0,
    NingunEntorno = 3,
    Activado = NacionalInternacional
    }

  #endregion

  #region ModificarModalidadEnum

  public enum ModificarModalidadEnum
  {
    Inmediato = 0,

    Diferido = 1,

    Fraccionado = 2,
    /// <summary>
    /// Fraccionada is an alias for 2. The values match TipoModalidadPagoTarjeta member by member.
    /// </summary>
    Fraccionada = Fraccionado,
  }

  #endregion

  #region TipoDocumentoDescargaEnum

  public enum TipoDocumentoDescarga
  {
    /// <summary>
    /// Starts at 1, so the default 0 is not a named document type.
    /// </summary>
    Excel = 1,

    Pdf = 2
  }

  #endregion

  #region TipoModalidadPagoTarjetaEnum

  public enum TipoModalidadPagoTarjeta
  {
    Inmediato = 0,

    Diferido = 1,

    Fraccionado = 2,
    FRACCIONADO = Fraccionado,
    }

  #endregion

  #region TipoMotivo

  public enum TipoMotivoBloqueoTarjeta
  {
    /// <summary>
    /// Order differs from MotivoSolicitudTarjetaDto, where Extravio is 0 and Robo is 1, so values
    /// cannot be cast between the two.
    /// </summary>
    Robo = 0,

    Extravio = 1
  }

  #endregion

  #region TipoOperatoriaInternaTarjeta

  public enum TipoOperatoriaInternaTarjeta
  {
    Activar = 0,

    Anular = 1,

    CambiarEstado = 2,

    CambiarLimite = 3,

    CambiarModalidad = 4,

    ConsultarPin = 5,
    /// <summary>
    /// CambiarLimitesDiariosGlobales is 3 and ActivarTarjeta is 0, both aliases.
    /// </summary>
    CambiarLimitesDiariosGlobales = CambiarLimite,
    ActivarTarjeta = Activar
  }

  #endregion

  #region TipoPendActivacionEnum

  public enum TipoPendActivacion
  {
    NO = 0,

    SI_MOVIL = 1,

    SI_NO_MOVIL = 2
  }

  #endregion

  #region TipoTarjetaEnum 

  /// <summary>
  /// Tipo de tarjeta
  /// </summary>
  public enum TipoTarjeta
  {
    /// <summary>
    /// Sin indicar
    /// </summary>
    [Description("")] NINGUNO = 0,

    /// <summary>
    /// Débito
    /// </summary>
    [Description("D")] DEBITO = 1,
    /// <summary>
    /// Debito, Credito and Prepago are aliases of 1, 2 and 3 and have no Description of their own.
    /// </summary>
    Debito = DEBITO,

    /// <summary>
    /// Crédito
    /// </summary>
    [Description("C")] CREDITO = 2,
    Credito = CREDITO,

    /// <summary>
    /// Prepago
    /// </summary>
    [Description("P")] PREPAGO = 3,
    Prepago = PREPAGO,

    /// <summary>
    /// Otras
    /// </summary>
    [Description("O")] OTRAS = 4,
    /// <summary>
    /// DebitoCredito takes 5 and PROPIA takes 6; neither has a Description.
    /// </summary>
    DebitoCredito,
    PROPIA
  }

  #endregion
}
