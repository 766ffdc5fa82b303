/*
 * Serves the app's user-profile operations by forwarding each one to IUsuarioService through
 * ICacheService. These cover contact data, emails, passwords, signature keys, phones, satisfaction
 * answers and access checks. Reads go through GetDataCacheJaltatix with a file name, a lifetime
 * constant and a flag, while changes go through GetDataNoCacheJaltatix. Changes are split into an
 * Iniciar call that returns start data and a matching Finalizar call that takes signing data, so
 * an operation must be started before it is finished. No state is kept here: both services are
 * resolved from the MvvmCross container on each use.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System.Collections.Generic;
using System.Threading.Tasks;
using TipoSatisfaccion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoSatisfaccion;
using UsuariosSatisfaccionContestarRequest = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.UsuariosSatisfaccionContestarRequest;

namespace TorteZa.Core.JaltatixManagers.Usuario
{
    public class UsuarioManager : IUsuarioManager
    {
        /// <summary>
        /// Resolved again on every access rather than held in a field. Only the first group of
        /// methods uses these two properties; the later ones resolve the services inline.
        /// </summary>
        private ICacheService CacheService => Mvx.IoCProvider.Resolve<ICacheService>();
        private IUsuarioService UsuarioService => Mvx.IoCProvider.Resolve<IUsuarioService>();

        public async Task<GetDatosContactoExtendidosResponse> GetDatosContacto()
        {
            // The service call is passed as a lambda, so it runs only when GetDataCacheJaltatix
            // invokes it, not unconditionally on each call of this method.
            return await CacheService.GetDataCacheJaltatix("datos_contacto_ext.txt", Constants.CACHE_SHORT, () => UsuarioService.GetDatosContactoExtendidos(), true);
        }

        public async Task<GetDatosUsuarioResponse> GetDatosUsuario()
        {
            // Same cached-read pattern as GetDatosContacto, under its own file name and with the
            // same lifetime constant.
            return await CacheService.GetDataCacheJaltatix("datos_alf_usuario.txt", Constants.CACHE_SHORT, () =>
            UsuarioService.GetDatosUsuario(false), true);

        }

        public async Task<IEnumerable<DatosEmailDto>> ConsultaEmails()
        {
            var response = await CacheService.GetDataCacheJaltatix("datos_emails_contacto.txt", Constants.CACHE_SHORT, () => UsuarioService.GetEmailsContacto(), true);
            // Unwraps the response and returns only its email list, dropping the rest.
            return response.DatosEmails;
        }

        public async Task<OperacionFirmaIniciar> IniciarModificarEmails(IEnumerable<ModificacionEmailDto> emails)
        {
            var request = new ModificarEmailIniciarRequest()
            {
                Emails = emails
            };

            var response = await CacheService.GetDataNoCacheJaltatix(() => UsuarioService.ModificarEmailIniciar(request));

            // A failed start becomes an exception carrying a fixed friendly message plus the
            // backend's own text, so callers never receive start data for an operation that did
            // not begin.
            if (response.Error)
            {
                throw new JaltatixBackendException(new Models.ApiGatewayErrorInfo() { FriendlyMessage = "Error al iniciar la operación", Message = response.Mensaje });
            }

            // Wraps the raw response as start data for the signing step; the finishing call takes
            // an OperacionFirmaFinalizar instead.
            return new OperacionFirmaIniciar(response);
        }

        public async Task<ModificarEmailFinalizarResponse> FinalizarModificarEMails(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            // The finish step has no error check of its own: the raw response is returned and the
            // caller must inspect it.
            var request = operacionFirmaFinalizar.ToServiceRequest();

            return await CacheService.GetDataNoCacheJaltatix(() => UsuarioService.ModificarEmailFinalizar(request));
        }

        public async Task<OperacionFirmaIniciar> IniciarAltaEmail(string email, bool principal)
        {
            var request = new AltaEmailIniciarRequest()
            {
                Email = email,
                Principal = principal
            };

            var response = await CacheService.GetDataNoCacheJaltatix(() => UsuarioService.AltaEmailIniciar(request));

            if (response.Error)
            {
                throw new JaltatixBackendException(new Models.ApiGatewayErrorInfo() { FriendlyMessage = "Error al iniciar la operación", Message = response.Mensaje });
            }

            return new OperacionFirmaIniciar(response);
        }

        public async Task<AltaEmailFinalizarResponse> FinalizarAltaEmail(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            var request = operacionFirmaFinalizar.ToServiceRequest();

            return await CacheService.GetDataNoCacheJaltatix(() => UsuarioService.AltaEmailFinalizar(request));

        }
        /// <summary>
        /// Password and signature-key changes are never cached; each request is passed through
        /// unchanged and the response is returned as is, with no error check here.
        /// </summary>
        public async Task<IniciarCambioPasswordResponse> IniciarCambioPassword(IniciarCambioPasswordRequest request)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.IniciarCambioPassword(request));
        }

        public async Task<FinalizarCambioPasswordResponse> FinalizarCambioPassword(FinalizarCambioPasswordRequest request)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.FinalizarCambioPassword(request));
        }

        public async Task<IniciarCambioClaveFirmaResponse> IniciarCambioClaveFirma(IniciarCambioClaveFirmaRequest request)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.IniciarCambioClaveFirma(request));
        }

        public async Task<FinalizarCambioClaveFirmaResponse> FinalizarCambioClaveFirma(FinalizarCambioClaveFirmaRequest request)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.FinalizarCambioClaveFirma(request));
        }

        public async Task<GetDatosDomicilioResponse> ObtenerDatosDomicilio()
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();

            // Uses CACHE_SHORTER rather than the CACHE_SHORT used by the contact and email reads,
            // so address data and last accesses are kept under a different lifetime.
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix(
                "datos_domicilio.txt", Constants.CACHE_SHORTER,
                () => usuarioService.ObtenerDatosDomicilio(), true);
        }

        public async Task<GetUserUltimosAccesosResponse> GetUltimosAccesosUsuario()
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix(
                "ult_accesos_usuario.txt", Constants.CACHE_SHORTER,
                () => usuarioService.GetUltimosAccesosUsuario(), true);
        }

        #region Telefonos

        /// <summary>
        /// Unlike the email start methods, the phone operations return the backend response without
        /// checking an error flag, so failures must be handled by the caller.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAltaTelefono(IniciarAltaTelefonoContactoRequest request)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.IniciarAltaTelefono(request));
        }

        public async Task<FinalizarAltaTelefonoContactoResponse> FinalizarAltaTelefono(FinalizarOperacionRequest request)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.FinalizarAltaTelefono(request));
        }

        /// <summary>
        /// Fetches the receipt of a phone registration by its operation Guid, going through the
        /// no-cache path.
        /// </summary>
        public async Task<ObtenerJustificanteAltaTelefonoContactoResponse> ObtenerJustificanteAltaTelefono(System.Guid idOperacion)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.ObtenerJustificanteAltaTelefono(idOperacion));
        }

        public async Task<IniciarOperacionResponse> IniciarModificacionTelefono(
            IniciarModificacionTelefonoContactoRequest request)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.IniciarModificacionTelefono(request));
        }
        public async Task<FinalizarModificacionTelefonoContactoResponse> FinalizarModificacionTelefono(FinalizarOperacionRequest request)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.FinalizarModificacionTelefono(request));
        }

        public async Task<ObtenerJustificanteModificacionTelefonoContactoResponse> ObtenerJustificanteModificacionTelefono(System.Guid idOperacion)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.ObtenerJustificanteModificacionTelefono(idOperacion));
        }

        /// <summary>
        /// The number is forwarded exactly as given, and the status lookup uses the no-cache path.
        /// </summary>
        public async Task<GetEstadoTelefonoContactoResponse> GetEstadoTelefonoContacto(string numeroTelefono)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.GetEstadoTelefonoContacto(numeroTelefono));
        }
        #endregion

        /// <summary>
        /// Contract validation passes the request straight through the no-cache path and returns
        /// the response unchecked.
        /// </summary>
        public async Task<ValidarContratoUsuarioResponse> ValidarContratoUsuario(
            ValidarContratoUsuarioRequest request)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.ValidarContratoUsuario(request));
        }

        public async Task<long> SatisfaccionConsultarCrearNuevo()
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Reads the NIF from App.Usuario, so a user must already be set there before this is
            // called.
            var request = new UsuariosSatisfaccionConsultarCrearRequest
            {
                Nif = App.Usuario.NIF
            };
            var response = await cacheService.GetDataNoCacheJaltatix(() => usuarioService.SatisfaccionConsultarCrearNuevo(request));

            // The returned id is what SatisfaccionContestar expects, so this call comes first in
            // the survey flow.
            return response.IdSatisfaccion;
        }

        public async Task SatisfaccionContestar(long id, TipoSatisfaccion tipoSatisfaccion)
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var request = new UsuariosSatisfaccionContestarRequest()
            {
                Id = id,
                Respuesta = tipoSatisfaccion
            };
            // The response is discarded; awaiting still lets exceptions from the call reach the
            // caller.
            await cacheService.GetDataNoCacheJaltatix(() => usuarioService.SatisfaccionContestar(request));
        }

        public async Task<VerificarAccesoUsuarioResponse> VerificarAccesoUsuario()
        {
            var usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();
            // Always checks access for the web-mobile use type; callers cannot choose another.
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => usuarioService.VerificarAccesoUsuario(TipoUsoAccesoUsuario.AccesoUsuarioWebMobile));
        }


    }
}
