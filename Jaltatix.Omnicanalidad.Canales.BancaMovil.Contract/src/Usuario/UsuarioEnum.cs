namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
  using System.ComponentModel;

  #region EstadoFirmaSPA

  /// <summary>
  /// Finalizada is 0, so the default value reads as finished.
  /// </summary>
  public enum EstadoFirmaSPA
  {
    Finalizada = 0x0000,

    PendienteFirma = 1,

    Error = 2,

    ErrorValidacion = 3,
    Aceptada = Finalizada,
    Ok = Finalizada,
    OK = Ok,
    }

  #endregion


  #region SexoEnum

  /// <summary>
  /// Tipos de sexo
  /// </summary>
  public enum Sexo
  {
    /// <summary>
    /// Hombre
    /// </summary>
    Hombre = 0,

    /// <summary>
    /// Mujer
    /// </summary>
    Mujer = 1,

    /// <summary>
    /// Indefinido (en caso de no ser hombre ni mujer)
    /// </summary>
    Indefinido = 3
  }

  #endregion


  #region TipoDeLoginEnum

  /// <summary>
  /// These numbers differ from TipoUsuario, for example Universal is 2 here and 5 there; do not
  /// cast between them.
  /// </summary>
  public enum TipoDeLogin
  {
    Particular = 0x0000,

    Negocio = 1,

    Universal = 2,

    Familias = 3,

    ParticularSoloConsulta = 4,
    PersonaYNegocio,
    PersonaENoLogada,
    AceptacionDeClaveOnline,
    PulsarAyudaContactar,
    PCC,
    belteLin,
    ClientePrivado,
    ClaveIberaval,
    ClaveUnica,
    Backoffice,
    TALVOTIX_DIRECTO,
    Tarjeta,
    PosicionGlobal,
    Jv,
    Jc,
    Usuario,
    PremiumEmpresa,
    Consulta_ivirtual,
    Autonomo,
    BlueAutonomo,
    PatrimoniosMonetariosBancaMovil,
    PruebaDeVidaResidenteConCredenciales,
    UsuarioConCredenciales,
    SinCanales,
    OMNI,
    CLASICA,
    GestorPersonal,
    Prepago,
    Online,
    Asistido,
    Corporativo,
    CodigoDeRecuentoCompleto,
    Autorizado,
    COM,
    OT,
    Normal,
    FamiliasYWeb,
    SecondFactor,
    NoEmpresaHelvetia,
    BevConClave,
    EmpresasConClave,
    SuplenteTarjetas,
    TeleColaborador,
    PinOtpApp,
    ClienteSA,
    Certificado,
    Operaciones,
    Colectivos,
    PasswordSMS,
    Titular = Particular
  }

  #endregion


  #region TipoOperacionEmailEnum

  /// <summary>
  ///   Enum para determinar si es Alta, Baja o modificación de un Email
  /// </summary>
  public enum TipoOperacionEmail
  {
    /// <summary>
    ///   Alta de un email
    /// </summary>
    Alta = 0x0000,

    /// <summary>
    ///   Baja de un Email
    /// </summary>
    Baja = 0x0001,

    /// <summary>
    ///   Modificación de un email
    /// </summary>
    Modificacion = 0x0002
  }

  #endregion


  #region TipoOperacionTelefonoEnum

  /// <summary>
  ///   Tipo de operación de un teléfono: Alta, Modificar
  /// </summary>
  public enum TipoOperacionTelefono
  {
    /// <summary>
    ///   Alta de un teléfono
    /// </summary>
    Alta = 0x0000,

    /// <summary>
    ///   Modificación de un número de teléfono
    /// </summary>
    Modificacion = 0x0001
  }

  #endregion


  #region TipoPresentacionEnum

  /// <summary>
  /// Zero means the request can be handled in digital banking.
  /// </summary>
  public enum TipoPresentacionEnum
  {
    BancaDigital = 0x0000,

    RequiereOficina = 0x0001
  }

  #endregion


  #region TipoSatisfaccionEnum

  /// <summary>
  /// Indica el Estado del mensaje
  /// </summary>
  public enum TipoSatisfaccion
  {
    /// <summary>
    /// Por defecto, no ha hecho nada con el mensaje
    /// </summary>
    NINGUNO = 1,

    /// <summary>
    /// Le ha dado a Me gusta
    /// </summary>
    ME_GUSTA = 2,

    /// <summary>
    /// Le ha dado a No me interesa
    /// </summary>
    NO_ME_GUSTA = 3,

    /// <summary>
    /// Ha puesto Recordarmelo mas tarde
    /// </summary>
    MAS_TARDE = 4
  }

  #endregion


  #region TipoTelefonoEnum

  /// <summary>
  ///   Tipo de teléfono: Fijo, Móvil, Fax
  /// </summary>
  public enum TipoTelefono
  {
    /// <summary>
    /// Indefinido is -1, so default(TipoTelefono) is Fijo.
    /// </summary>
    [Description("Indefinido")]
    Indefinido = -1,

    [Description("Fijo")]
    Fijo = 0,

    [Description("Movil")]
    Movil = 1,

    [Description("Fax")]
    Fax = 2
  }

  #endregion


  #region TipoUsoAccesoEnum

  /// <summary>
  /// Tells whether the access is used to log in or to sign.
  /// </summary>
  public enum TipoUsoAccesoUsuario
  {
    Login = 0,

    Firma = 1,
    AccesoUsuarioWebMobile = Login
  }

  #endregion


  #region ValidacionDocumentoEnum

  /// <summary>
  /// Resultado de la validación del documento de identidad (DNI, NIE, CIF)
  /// </summary>
  public enum ValidacionDocumentoEnum
  {
    /// <summary>
    /// No se ha sumistrado entrada válida para validar el documento de identidad (DNI, NIE, CIF)
    /// </summary>
    FaltaDocumentacion = 0,
    /// <summary>
    /// Documento de identidad (DNI, NIE, CIF) caducado segun fecha de caducidad facilitada
    /// </summary>
    DocumentoCaducado = 1
  }

  #endregion

  #region ValidacionDocumentosEnum

  /// <summary>
  /// Resultado de la validación de Documentación
  /// </summary>
  public enum ValidacionDocumentosEnum
  {
    /// <summary>
    /// En el check-list no se ha marcado ninguna de estas opciones.
    /// </summary>
    TodoOk = 0,

    /// <summary>
    /// En el check-list se están marcando estas opciones:
    /// 	-PrestamosFinalidadDistinta
    /// 	-PrestamosFinalidadlncorrecta
    /// 	-PrestamosNoSolventeEconomicamente
    /// 	-Prestamo
    /// 	-ScoringIntegral
    /// </summary>
    RequiereOficina = 1,

    /// <summary>
    /// En el check-list está marcada la opción PrestamoenTramitación
    /// </summary>
    SuperableBanca = 2
  }

  #endregion
}
