using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Refit client for the user endpoints. Each call is a Task that Refit turns into an HTTP
    /// request; a non-success status surfaces as an exception, not as a response object.
    /// </summary>
    public interface IUsuarioService
    {
        [Get("/api/usuario/info")]
        public Task<GetUserInfoResponse> Info();

        /// <summary>
        /// Same GET with no arguments as LoginPmConsultas, but a different path and response type,
        /// so the two are not interchangeable.
        /// </summary>
        [Get("/api/usuario/loginPM")]
        public Task<GetLoginPMResponse> LoginPM();

        [Get("/api/usuario/loginPMconsultas")]
        public Task<GetLoginPMConsultasResponse> LoginPmConsultas();

        /// <summary>
        /// PostloginRechazo returns the same PostLoginResponse type, so callers can handle both
        /// outcomes with one code path.
        /// </summary>
        [Post("/api/usuario/postlogin")]
        public Task<PostLoginResponse> Postlogin(PostLoginRequest request);

        [Post("/api/usuario/postloginrechazo")]
        public Task<PostLoginResponse> PostloginRechazo(PostLoginRechazoRequest request);

        /// <summary>
        /// Obtiene los datos del usuario desde el punto de vista de datos personales y empleado/trabajo/etc.
        /// Incluye datos de contacto y fiscalidad
        /// </summary>
        
        [Get("/api/usuario/datosusuario")]
        public Task<GetDatosUsuarioResponse> GetDatosUsuario([Query]bool mostrarDatosProfesionales = false);
        
        
        /// <summary>
        /// This takes no parameters, so the server decides which user from the request's own
        /// authentication.
        /// </summary>
        [Get("/api/usuario/datoscontactoextendidos")]
        public Task<GetDatosContactoExtendidosResponse> GetDatosContactoExtendidos();

        /// <summary>
        /// The "Anonymous: true" header goes out with the request. Any handler that reads it has to
        /// run before authentication is attached for these calls to work with no session.
        /// </summary>
        [Post("/api/usuario/modoconsultas/generarpin")]
        [Headers("Anonymous: true")] 
        public Task<GenerarPinConsultasSolicitarResponse> GenerarPinSoloConsultas(GenerarPinConsultasSolicitarRequest request);

        /// <summary>
        /// The confirm step repeats the Anonymous header. If it is dropped on only one of the two
        /// steps, the flow breaks halfway.
        /// </summary>
        [Post("/api/usuario/modoconsultas/generarpin/confirmar")]
        [Headers("Anonymous: true")]
        public Task<GenerarPinConsultasConfirmarResponse> GenerarPinSoloConsultasConfirmar(GenerarPinConsultasConfirmarRequest request);
        
        [Get("/api/usuario/datosContacto/emails")]
        public Task<GetEmailsContactoResponse> GetEmailsContacto();

        /// <summary>
        /// Adding an email takes two calls: iniciar returns the shared IniciarOperacionResponse,
        /// and finalizar takes the shared FinalizarOperacionRequest built from it.
        /// </summary>
        [Post("/api/usuario/datosContacto/emails/alta/iniciar")]
        public Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> AltaEmailIniciar([Body]AltaEmailIniciarRequest request);

        /// <summary>
        /// The global:: prefix is needed because this namespace also contains an Jaltatix
        /// segment, which would otherwise shadow the contract namespace.
        /// </summary>
        [Post("/api/usuario/datosContacto/emails/alta/finalizar")]
        public Task<AltaEmailFinalizarResponse> AltaEmailFinalizar([Body]global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);
        
        /// <summary>
        /// Changing an email follows the same iniciar/finalizar pair as adding one, with the shared
        /// operation types.
        /// </summary>
        [Post("/api/usuario/datosContacto/emails/modificar/iniciar")]
        public Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> ModificarEmailIniciar([Body]ModificarEmailIniciarRequest request);

        [Post("/api/usuario/datosContacto/emails/modificar/finalizar")]
        public Task<ModificarEmailFinalizarResponse> ModificarEmailFinalizar([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        
        /// <summary>
        /// Se llama desde el flujo de firmas para actualizar la clave firma del usuario en los sistemas
        /// </summary>
        [Post("/api/usuario/claveFirma/actualizar")]
        public Task<CambiarClaveFirmaResponse> CambiarClaveFirma([Body]CambiarClaveFirmaRequest request);

        /// <summary>
        /// Se llama desde modulos internos para actualizar la password del usuario en los sistemas
        /// </summary>
        [Post("/api/usuario/password/actualizar")]
        public Task<CambiarPasswordResponse> CambiarPassword([Body]CambiarPasswordRequest request);

        /// <summary>
        /// Iniciar la operacion de cambio de la clave firma
        /// </summary>
        [Post("/api/Usuario/claveFirma/recuperar/iniciar")]
        public Task<IniciarOlvideClaveFirmaResponse> IniciarOlvideClaveFirma([Body]IniciarOlvideClaveFirmaRequest request);

        /// <summary>
        /// Finalizar la operacion de cambio de la clave firma
        /// </summary>
        [Post("/api/Usuario/claveFirma/recuperar/finalizar")]
        public Task<FinalizarOlvideClaveFirmaResponse> FinalizarOlvideClaveFirma([Body]FinalizarOlvideClaveFirmaRequest request);

        /// <summary>
        /// Iniciar la operacion de cambio de password
        /// </summary>
        [Post("/api/Usuario/recuperarPassword/iniciar")]
        [Headers("Anonymous: true")]
        public Task<IniciarRecuperarPasswordResponse> IniciarRecuperarPassword([Body]IniciarRecuperarPasswordRequest request);

        /// <summary>
        /// Finalizar la operacion de cambio de password
        /// </summary>
        [Post("/api/Usuario/recuperarPassword/finalizar")]
        [Headers("Anonymous: true")]
        public Task<FinalizarRecuperarPasswordResponse> FinalizarRecuperarPassword([Body]FinalizarRecuperarPasswordRequest request);

        /// <summary>
        /// Obtiene los contratos del usuario bancario para la funcion de recuperarPassword
        /// Solo aplica para usuarios bancarios
        /// </summary>
        [Get("/api/Usuario/recuperarPassword/contratos")]
        [Headers("Anonymous: true")]
        public Task<GetContratosRecuperarPasswordResponse> GetContratosRecuperarPassword([Query]GetContratosRecuperarPasswordRequest request);

        /// <summary>
        /// Obtiene los contratos del usuario bancario para la funcion de recuperarPassword
        /// Solo aplica para usuarios bancarios
        /// </summary>
        [Post("/api/Usuario/recuperarPassword/contratos")]
        [Headers("Anonymous: true")]
        public Task<GetContratosRecuperarPasswordResponse> GetContratosRecuperarPasswordV2([Body]GetContratosRecuperarPasswordRequest request);

        /// <summary>
        /// Inicia la operacion de cambio de password
        /// </summary>
        [Post("/api/usuario/cambiarPassword/iniciar")]
        public Task<IniciarCambioPasswordResponse> IniciarCambioPassword([Body]IniciarCambioPasswordRequest request);

        /// <summary>
        /// Finaliza la operacion de cambio de password
        /// </summary>
        [Post("/api/usuario/cambiarPassword/finalizar")]
        public Task<FinalizarCambioPasswordResponse> FinalizarCambioPassword([Body]FinalizarCambioPasswordRequest request);
        
        /// <summary>
        /// Inicia la operacion de cambio de clave firma
        /// </summary>
        [Post("/api/usuario/cambiarClaveFirma/iniciar")]
        public Task<IniciarCambioClaveFirmaResponse> IniciarCambioClaveFirma([Body]IniciarCambioClaveFirmaRequest request);

        /// <summary>
        /// Finaliza la operacion de cambio de clave firma
        /// </summary>
        [Post("/api/usuario/cambiarClaveFirma/finalizar")]
        public Task<FinalizarCambioClaveFirmaResponse> FinalizarCambioClaveFirma([Body]FinalizarCambioClaveFirmaRequest request);
        
        /// <summary>
        /// Obtiene los datos del domicilio donde vive el usuario
        /// </summary>
        [Get("/api/usuario/domicilio")]
        public Task<GetDatosDomicilioResponse> ObtenerDatosDomicilio();
        
        /// <summary>
        /// Returns the user's recent accesses. It takes no arguments, so the result depends only on
        /// the authenticated session.
        /// </summary>
        [Get("/api/usuario/ultimosAccesos")]
        public Task<GetUserUltimosAccesosResponse> GetUltimosAccesosUsuario();
        
        /// <summary>
        /// Adding a phone runs iniciar, then finalizar, then the receipt. The receipt is fetched by
        /// the operation Guid, which goes into the path.
        /// </summary>
        [Post("/api/usuario/datosContacto/telefono/alta/iniciar")]
        public Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarAltaTelefono([Body]IniciarAltaTelefonoContactoRequest request);

        [Post("/api/usuario/datosContacto/telefono/alta/finalizar")]
        public Task<FinalizarAltaTelefonoContactoResponse> FinalizarAltaTelefono([Body]global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);
        
        /// <summary>
        /// idOperacion is bound to {idOperacion} in the route by name. Renaming the parameter
        /// breaks the binding.
        /// </summary>
        [Get("/api/usuario/datosContacto/telefono/alta/{idOperacion}/justificante")]
        public Task<ObtenerJustificanteAltaTelefonoContactoResponse> ObtenerJustificanteAltaTelefono(Guid idOperacion);
        
        /// <summary>
        /// Changing a phone uses the same three-step shape as adding one, with its own route
        /// segment "modificacion".
        /// </summary>
        [Post("/api/usuario/datosContacto/telefono/modificacion/iniciar")]
        public Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarModificacionTelefono([Body]IniciarModificacionTelefonoContactoRequest request);

        [Post("/api/usuario/datosContacto/telefono/modificacion/finalizar")]
        public Task<FinalizarModificacionTelefonoContactoResponse> FinalizarModificacionTelefono([Body]global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);        
        
        /// <summary>
        /// The receipt path is tied to the flow that made it. A Guid from an alta operation belongs
        /// on the alta route, not this one.
        /// </summary>
        [Get("/api/usuario/datosContacto/telefono/modificacion/{idOperacion}/justificante")]
        public Task<ObtenerJustificanteModificacionTelefonoContactoResponse> ObtenerJustificanteModificacionTelefono(Guid idOperacion);
        
        /// <summary>
        /// Obtiene el estado para telefonos de contacto obtenido desde firewall AW
        /// </summary>
        [Get("/api/usuario/datosContacto/telefono/getEstado")]
        public Task<GetEstadoTelefonoContactoResponse> GetEstadoTelefonoContacto([Query]string numeroTelefono);

        /// <summary>
        /// Valida si el usuario con el id de contrato informado tiene derecho a ver la pagina de ConsultaSaldosPosicionGlobal
        /// </summary>
        [Get("/api/usuario/validarContrato")]
        [Headers("Anonymous: true")]
        public Task<ValidarContratoUsuarioResponse> ValidarContratoUsuario([Query]ValidarContratoUsuarioRequest request);

        /// <summary>
        /// POST with a body; the route casing is sent to the server as written here.
        /// </summary>
        [Post("/api/usuario/SatisfaccionConsultarCrearNuevo")]
        public Task<UsuariosSatisfaccionConsultarCrearResponse> SatisfaccionConsultarCrearNuevo([Body]UsuariosSatisfaccionConsultarCrearRequest request);

        [Post("/api/usuario/SatisfaccionContestar")]
        public Task<UsuariosSatisfaccionContestarResponse> SatisfaccionContestar([Body]UsuariosSatisfaccionContestarRequest request);

        /// <summary>
        /// The enum is sent as a query value. Adding or renaming enum members changes what the
        /// server receives.
        /// </summary>
        [Get("/api/usuario/verificarAcceso")]
        public Task<VerificarAccesoUsuarioResponse> VerificarAccesoUsuario([Query]TipoUsoAccesoUsuario tipoUsoAcceso);

    }
}
