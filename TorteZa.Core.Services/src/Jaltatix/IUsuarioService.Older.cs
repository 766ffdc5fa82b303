/*
 * Declares a Refit HTTP client contract for the user operations of a mobile banking channel:
 * profile and login data, contact email and phone maintenance, password and signature-key changes
 * or recovery, PIN generation, satisfaction surveys and access checks. Refit supplies the
 * implementation, and each method issues one request to its relative route on the client's base
 * address, with any [Body] argument serialized as the request content. Most changes are split into
 * an iniciar call followed by a finalizar call. Nothing here enforces that order; callers must
 * sequence the two requests themselves.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IUsuarioService
    {
        [Get("/Info")]
        Task<GetUserInfoResponse> Info();

        [Get("/LoginPM")]
        Task<GetLoginPMResponse> LoginPM();

        [Get("/LoginPM/Consultas")]
        Task<GetLoginPMConsultasResponse> LoginPmConsultas();

        /// <summary>
        /// The normal login and the rejection path both return PostLoginResponse, so callers read
        /// one response shape whichever branch the user takes.
        /// </summary>
        [Post("/login")]
        Task<PostLoginResponse> Postlogin([Body] PostLoginRequest request);
        [Post("/login/rechazo")]
        Task<PostLoginResponse> PostloginRechazo([Body] PostLoginRechazoRequest request);

        /// <summary>
        /// The flag does not appear in the route template and is not marked [Body], so Refit sends
        /// it as a query string parameter named mostrarDatosProfesionales.
        /// </summary>
        [Get("/datosusuario")]
        Task<GetDatosUsuarioResponse> GetDatosUsuario(bool mostrarDatosProfesionales);

        [Get("/datoscontactoextendidos")]
        Task<GetDatosContactoExtendidosResponse> GetDatosContactoExtendidos();

        /// <summary>
        /// Two-step PIN generation: solicitar first requests the PIN, then confirmar completes it
        /// with its own request type.
        /// </summary>
        [Post("/consultas/generarpin/solicitar")]
        Task<GenerarPinConsultasSolicitarResponse> GenerarPinSoloConsultas([Body] GenerarPinConsultasSolicitarRequest request);

        [Post("/consultas/generarpin/confirmar")]
        Task<GenerarPinConsultasConfirmarResponse> GenerarPinSoloConsultasConfirmar([Body] GenerarPinConsultasConfirmarRequest request);

        [Get("/obtenerEmailsContacto")]
        Task<GetEmailsContactoResponse> GetEmailsContacto();

        /// <summary>
        /// Email creation and modification start with specific request types but share
        /// IniciarOperacionResponse. Their finalizar calls share FinalizarOperacionRequest, the
        /// same pattern the contact phone operations use.
        /// </summary>
        [Post("/altaEmail/iniciar")]
        Task<IniciarOperacionResponse> AltaEmailIniciar([Body] AltaEmailIniciarRequest request);

        [Post("/altaEmail/finalizar")]
        Task<AltaEmailFinalizarResponse> AltaEmailFinalizar([Body] FinalizarOperacionRequest request);

        [Post("/modificarEmail/iniciar")]
        Task<IniciarOperacionResponse> ModificarEmailIniciar([Body] ModificarEmailIniciarRequest request);

        [Post("/modificarEmail/finalizar")]
        Task<ModificarEmailFinalizarResponse> ModificarEmailFinalizar([Body] FinalizarOperacionRequest request);

        [Post("/cambiarClaveFirma")]
        Task<CambiarClaveFirmaResponse> CambiarClaveFirma([Body] CambiarClaveFirmaRequest request);

        [Post("/cambiarPassword")]
        Task<CambiarPasswordResponse> CambiarPassword([Body] CambiarPasswordRequest request);

        /// <summary>
        /// The route segment is olvidecFirma, not olvideClaveFirma. Requests must use this exact
        /// path.
        /// </summary>
        [Post("/olvidecFirma/iniciar")]
        Task<IniciarOlvideClaveFirmaResponse> IniciarOlvideClaveFirma([Body] IniciarOlvideClaveFirmaRequest request);

        [Post("/olvidecFirma/finalizar")]
        Task<FinalizarOlvideClaveFirmaResponse> FinalizarOlvideClaveFirma([Body] FinalizarOlvideClaveFirmaRequest request);

        [Post("/olvidePassword/iniciar")]
        Task<IniciarRecuperarPasswordResponse> IniciarRecuperarPassword([Body] IniciarRecuperarPasswordRequest request);

        [Post("/olvidePassword/finalizar")]
        Task<FinalizarRecuperarPasswordResponse> FinalizarRecuperarPassword([Body] FinalizarRecuperarPasswordRequest request);

        [Get("/olvidePassword/obtenerContratos")]
        Task<GetContratosRecuperarPasswordResponse> GetContratosRecuperarPassword([Body] GetContratosRecuperarPasswordRequest request);

        /// <summary>
        /// Takes the same request and returns the same response type as the previous method,
        /// differing only in the route it calls.
        /// </summary>
        [Get("/olvidePassword/obtenerContratosV2")]
        Task<GetContratosRecuperarPasswordResponse> GetContratosRecuperarPasswordV2([Body] GetContratosRecuperarPasswordRequest request);

        [Post("/cambioPassword/iniciar")]
        Task<IniciarCambioPasswordResponse> IniciarCambioPassword([Body] IniciarCambioPasswordRequest request);

        [Post("/cambioPassword/finalizar")]
        Task<FinalizarCambioPasswordResponse> FinalizarCambioPassword([Body] FinalizarCambioPasswordRequest request);

        [Post("/cambioClaveFirma/iniciar")]
        Task<IniciarCambioClaveFirmaResponse> IniciarCambioClaveFirma([Body] IniciarCambioClaveFirmaRequest request);

        [Post("/cambioClaveFirma/finalizar")]
        Task<FinalizarCambioClaveFirmaResponse> FinalizarCambioClaveFirma([Body] FinalizarCambioClaveFirmaRequest request);

        [Get("/obtenerDatosDomicilio")]
        Task<GetDatosDomicilioResponse> ObtenerDatosDomicilio();

        [Get("/ultimoAcceso")]
        Task<GetUserUltimosAccesosResponse> GetUltimosAccesosUsuario();

        /// <summary>
        /// Contact phone registration runs in three stages: iniciar, then finalizar, then the
        /// receipt request below, which is keyed by an operation Guid.
        /// </summary>
        [Post("/altaTelefonoContacto/iniciar")]
        Task<IniciarOperacionResponse> IniciarAltaTelefono([Body] IniciarAltaTelefonoContactoRequest request);

        [Post("/altaTelefonoContacto/finalizar")]
        Task<FinalizarAltaTelefonoContactoResponse> FinalizarAltaTelefono([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Refit places the Guid argument into the {idOperacion} path segment rather than the query
        /// string.
        /// </summary>
        [Get("/altaTelefonoContacto/obtenerjustificante/{idOperacion}")]
        Task<ObtenerJustificanteAltaTelefonoContactoResponse> ObtenerJustificanteAltaTelefono(Guid idOperacion);

        [Post("/modificacionTelefonoContacto/iniciar")]
        Task<IniciarOperacionResponse> IniciarModificacionTelefono([Body] IniciarModificacionTelefonoContactoRequest request);

        [Post("/modificacionTelefonoContacto/finalizar")]
        Task<FinalizarModificacionTelefonoContactoResponse> FinalizarModificacionTelefono([Body] FinalizarOperacionRequest request);

        [Get("/modificacionTelefonoContacto/obtenerjustificante/{idOperacion}")]
        Task<ObtenerJustificanteModificacionTelefonoContactoResponse> ObtenerJustificanteModificacionTelefono(Guid idOperacion);

        /// <summary>
        /// The phone number is inserted as a path segment, so its exact text, including any prefix,
        /// becomes part of the URL.
        /// </summary>
        [Get("/modificacionTelefonoContacto/obtenerEstado/{numeroTelefono}")]
        Task<GetEstadoTelefonoContactoResponse> GetEstadoTelefonoContacto(string numeroTelefono);


        [Get("/datoscontacto/validarContratoYPin")]
        Task<ValidarContratoUsuarioResponse> ValidarContratoUsuario([Body] ValidarContratoUsuarioRequest request);

        /// <summary>
        /// A single call either looks up or creates the survey for the user. Answers go through the
        /// separate contestar endpoint below.
        /// </summary>
        [Post("/satisfaccionUsuariosConsultarCrear")]
        Task<UsuariosSatisfaccionConsultarCrearResponse> SatisfaccionConsultarCrearNuevo([Body] UsuariosSatisfaccionConsultarCrearRequest request);

        [Post("/satisfaccionUsuariosContestar")]
        Task<UsuariosSatisfaccionContestarResponse> SatisfaccionContestar([Body] UsuariosSatisfaccionContestarRequest request);

        /// <summary>
        /// The enum argument is written into the {tipoUsoAcceso} path segment using Refit's URL
        /// parameter formatting.
        /// </summary>
        [Get("/verificarAccesoUsuario/{tipoUsoAcceso}")]
        Task<VerificarAccesoUsuarioResponse> VerificarAccesoUsuario(TipoUsoAccesoUsuario tipoUsoAcceso);
    }
}
