/*
 * Stands in for the user backend with in-process canned data. Every operation except the two SCA
 * SMS methods first awaits the inherited PreExecute, then returns a fixed or locally built
 * response, returns a null BackendResult, or throws a BackendException wrapping
 * DemoNotSupportedResult. Two lists hold mutable state: the static account address book, shared by
 * all instances and created lazily by GetCuentasAgenda, and the per-instance email list, which
 * UsuarioConsultaEmails reads and UsuarioModificarEmails edits. Within this class, only
 * DownloadDocument calls WebApiBaseService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorteZa.Core.Models;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.IO;
using System.Xml.Serialization;

namespace TorteZa.Core.Services
{
    public class UserServiceDemo : BaseServiceDemo, IUserService
    {
        public async Task<BackendResult> AceptarCondicionesPrimerAcceso(UsuariosAceptarCondicionesRequest request, HeaderSecurity headerSecurity)
        {
            await PreExecute();

            // The preamble runs before the throw, so unsupported calls behave like supported ones
            // up to this point. Because the method is async, the exception faults the returned
            // task instead of being thrown synchronously to the caller.
            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<UsuarioActivacionTarjetaClavesResponse> ActivacionTarjetaClaves(HeaderSecurity headerSecurity)
        {
            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<BackendResult> ActivacionTarjetaClavesFinal(UsuarioActivacionTarjetaClavesFinalRequest request, HeaderSecurity headerSecurity)
        {
            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        /// <summary>
        /// Ignores the request and always reports the same phone number as not blocked.
        /// </summary>
        public async Task<UsuariosBloqueosResponse> Bloqueo(UsuariosBloqueosRequest request, HeaderSecurity headerSecurity)
        {
            var response = new UsuariosBloqueosResponse
            {
                Telefono = "654321987",
                Bloqueado = false
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<BackendResult> CambiarFirma(UsuariosCambiarFirmaRequest request, HeaderSecurity headerSecurity)
        {

            await PreExecute();

            // Callers receive null here rather than a BackendResult object, so they must not
            // dereference the result.
            return await Task.FromResult((BackendResult)null);
        }

        public async Task<BackendResult> CambiarPassword(UsuariosCambiarPasswordRequest request, HeaderSecurity headerSecurity)
        {

            await PreExecute();

            return await Task.FromResult((BackendResult)null);
        }

        public async Task<UsuarioConsultaEstadoTarjetaClavesSolicitudesResponse> ConsultaEstadoTarjetaClavesSolicitudes(HeaderSecurity headerSecurity)
        {
            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<UsuarioConsultaSolicitudesTarjetaClavesResponse> ConsultaSolicitudesTarjetaClaves(HeaderSecurity headerSecurity)
        {
            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<ContratoResult> Contract(ContratoRequest contract, HeaderSecurity headerSecurity)
        {

            // Nombre is empty and the user type is unverified. FechaUltimoAcceso takes the local
            // clock at the moment of the call, so two calls return different times.
            var response = new ContratoResult
            {
                Nombre = "",
                TipoUsuario = TipoUsuario.UsuarioNoVerificado,
                FechaUltimoAcceso = DateTime.Now
            };


            await PreExecute();

            return await Task.FromResult(response);

        }

        public async Task<UsuarioLoginResult> DeepLinkingRefresh(HeaderSecurity headerSecurity)
        {

            // Has the same shape as the Login response: only the unverified user type is set.
            var response = new UsuarioLoginResult
            {
                TipoUsuario = TipoUsuario.UsuarioNoVerificado
            };

            await PreExecute();

            return await Task.FromResult(response);


        }

        public async Task<UsuarioDesactivacionTarjetaClavesResponse> DesactivacionTarjetaClaves(HeaderSecurity headerSecurity)
        {
            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<BackendResult> DesactivacionTarjetaClavesFinal(UsuarioDesactivacionTarjetaClavesFinalRequest request, HeaderSecurity headerSecurity)
        {
            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<BackendResult> DesactivarMensajeRecordatorio(HeaderSecurity headerSecurity)
        {
            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<Stream> DownloadDocument(string url)
        {

            // Unlike the other members, this performs a real GET for the given url through
            // WebApiBaseService once the preamble has finished.
            WebApiBaseService service = new WebApiBaseService();
            await PreExecute();
            return await service.DownloadDocument(url, HttpMethodEnum.GET, true);
        }



        /// <summary>
        /// Because this is async void, callers cannot await it or observe when it completes. The
        /// body only runs the preamble.
        /// </summary>
        public async void EnviarEstadisticaExternaLogin(string deviceId, string cacheBuster)
        {

            await PreExecute();


        }

        /// <summary>
        /// The field is static, so one address book is shared by every instance and lasts between
        /// calls. It stays null until GetCuentasAgenda first runs. RemoveCuentaAgenda reads it
        /// without a null check, so GetCuentasAgenda has to run first.
        /// </summary>
        public static List<CuentaAgenda> lsCuentaAgenda;

        public async Task<UsuariosAgendaCuentasResponse> GetCuentasAgenda(HeaderSecurity headerSecurity)
        {
            // The six sample entries are built only once. Later calls reuse the same list, so
            // removals made by RemoveCuentaAgenda remain visible.
            if (lsCuentaAgenda == null)
            {
                lsCuentaAgenda = new List<CuentaAgenda> {
                    new CuentaAgenda{ NumeroCuenta = "ES7812121212121212121212", NombreBeneficiario = "PersonaUno", Alias="PersonaUno", EsIban=false},
                    new CuentaAgenda{ NumeroCuenta = "ES5673737373737373737373", NombreBeneficiario = "PersonaDos", Alias="PersonaDos", EsIban=true},
                    new CuentaAgenda{ NumeroCuenta = "ES8703030303030303030303", NombreBeneficiario = "PersonaTres", Alias="PersonaTres", EsIban=true},
                    new CuentaAgenda{ NumeroCuenta = "ES2905050505050505050505", NombreBeneficiario = "PersonaCuatro", Alias="PersonaCuatro", EsIban=true},
                    new CuentaAgenda{ NumeroCuenta = "ES8179797979797979797979", NombreBeneficiario = "PersonaCinco", Alias="PersonaCinco", EsIban=true,Poblacion="Frankfurt",Bic="DEUTDEFF",Domicilio="Calle Demo, 123",Pais="Alemania"},
                    new CuentaAgenda{ NumeroCuenta = "ES9134343434343434343434", NombreBeneficiario = "PersonaSeis", Alias="PersonaSeis", EsIban=true,Domicilio="Calle Demo, 678",Poblacion = "Frankfurt am Main",Bic="AGBLLT2XTGT",Pais="Alemania"}                   
                };
            }

            var response = new UsuariosAgendaCuentasResponse
            {
                Cuentas = lsCuentaAgenda
            };


            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<UsuarioLoginResult> Login(UsuarioLoginRequest credentials)
        {

            // Accepts any credentials without checking them and always returns an unverified user
            // type.
            var response = new UsuarioLoginResult
            {
                TipoUsuario = (TipoUsuario.UsuarioNoVerificado)
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<UsuarioLogOutResult> LogOut(HeaderSecurity headerSecurity)
        {
            // Returns a new result with no fields set.
            var response = new UsuarioLogOutResult
            {
            };

            await PreExecute();

            return await Task.FromResult(response);
        }


        public async Task<BackendResult> RecuperarFirmaSolicitarSMS(UsuariosRecuperarFirmaSolicitarSMSRequest request, HeaderSecurity headerSecurity)
        {

            await PreExecute();

            return await Task.FromResult((BackendResult)null);
        }

        public async Task<BackendResult> RecuperarFirmaValidarSMS(UsuariosRecuperarFirmaValidarSMSRequest request, HeaderSecurity headerSecurity)
        {

            await PreExecute();

            return await Task.FromResult((BackendResult)null);
        }

        public async Task<UsuariosRecuperarPassAutenticarResponse> RecuperarPasswordAutenticar(UsuariosRecuperarPassAutenticarRequest request)
        {
            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<BackendResult> RecuperarPasswordSolicitarSMS(UsuariosRecuperarPassSolicitarSmsRequest request, HeaderSecurity headerSecurity)
        {

            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<BackendResult> RecuperarPasswordValidarSMS(UsuariosRecuperarPassValidarSmsRequest request, HeaderSecurity headerSecurity)
        {

            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<UsuariosAgendaCuentasEliminarResponse> RemoveCuentaAgenda(UsuariosAgendaCuentasEliminarRequest request, HeaderSecurity headerSecurity)
        {
            // Matches on an exact, case-sensitive NumeroCuenta string. FirstOrDefault yields the
            // first matching entry, or null when none matches.
            var cuenta = lsCuentaAgenda.FirstOrDefault(x => x.NumeroCuenta.Equals(request.Cuenta.NumeroCuenta));

            var response = new UsuariosAgendaCuentasEliminarResponse();
            // An unknown account leaves the list untouched, and a new empty response is still
            // returned.
            if (cuenta != null)
            {
                // Only that one entry is removed. The removal happens before PreExecute, so it
                // stays in place even if PreExecute then fails.
                lsCuentaAgenda.Remove(cuenta);
            }

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<UsuariosSatisfaccionConsultarCrearResponse> SatisfaccionConsultarCrearNuevo(UsuariosSatisfaccionConsultarCrearNuevoRequest request, HeaderSecurity headerSecurity)
        {

            // The request is ignored and the id is always 126.
            var response = new UsuariosSatisfaccionConsultarCrearResponse
            {
                IdSatisfaccion = 126
            };


            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<BackendResult> SatisfaccionContestar(UsuariosSatisfaccionContestarRequest request, HeaderSecurity headerSecurity)
        {

            await PreExecute();

            return await Task.FromResult((BackendResult)null);
        }

        public async Task<BackendResult> SolicitudTarjetaClavesFinal(UsuarioSolicitudTarjetaClavesFinalRequest request, HeaderSecurity headerSecurity)
        {
            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<BackendResult> SolicitudTarjetaClavesFirma(UsuarioSolicitudTarjetaClavesFirmaRequest request, HeaderSecurity headerSecurity)
        {

            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<UsuarioSolicitudTarjetaClavesInicialResponse> SolicitudTarjetaClavesInicial(HeaderSecurity headerSecurity)
        {
            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        #region EMAIL
        /// <summary>
        /// This list belongs to each instance, unlike the static address book. Every
        /// UserServiceDemo therefore starts from these two sample addresses, and its edits are lost
        /// along with the instance.
        /// </summary>
        List<Email> lsEmails = new List<Email> {
            new Email{ CuentaEmail = "aa@demo.example", Principal = true, Indicador="002"},
            new Email{ CuentaEmail = "bb@demo.example", Principal = false, Indicador="003"}
        };

        public async Task<UsuarioConsultaEmailsResponse> UsuarioConsultaEmails(UsuarioConsultaEmailsRequest request, HeaderSecurity headerSecurity)
        {

            // GDPRFirmado is always true, whatever the request contains.
            var response = new UsuarioConsultaEmailsResponse
            {
                Emails = lsEmails,
                GDPRFirmado = true
            };

            await PreExecute();

            return await Task.FromResult(response);


        }

        public async Task<UsuarioConsultaMovilResponse> UsuarioConsultaMovil(UsuarioConsultaMovilRequest request, HeaderSecurity headerSecurity)
        {

            // Returns the same masked number on every call.
            var response = new UsuarioConsultaMovilResponse
            {
                Telefono = "630***873"
            };

            await PreExecute();

            return await Task.FromResult(response);

        }

        public async Task<BackendResult> UsuarioModificarEmails(UsuarioCambiarEmailsRequest request, HeaderSecurity headerSecurity)
        {


            // Edits are applied as deletions, then replacements, then additions. With this order,
            // an address that is both deleted and added ends up present. List.Remove uses the
            // Email type's equality, removes only the first match, and ignores items it cannot
            // find.
            if (request.EmailsEliminar != null)
            {
                foreach (Email item in request.EmailsEliminar)
                {
                    lsEmails.Remove(item);
                }

            }

            if (request.EmailsModificar != null)
            {
                foreach (EmailModificar item in request.EmailsModificar)
                {
                    // A replacement removes the old address and appends the new one at the end, so
                    // the address does not keep its position. For example, [aa, bb] with aa
                    // replaced by cc becomes [bb, cc]. If Antiguo is not found, Nuevo is still
                    // added.
                    lsEmails.Remove(item.Antiguo);
                    lsEmails.Add(item.Nuevo);
                }

            }

            if (request.EmailsNuevos != null)
            {
                foreach (Email item in request.EmailsNuevos)
                {
                    // New addresses are appended with no duplicate check, so adding an existing
                    // address creates a second entry.
                    lsEmails.Add(item);
                }

            }
            // All edits are already applied by the time PreExecute runs.
            await PreExecute();

            return await Task.FromResult((BackendResult)null);

        }

        #endregion

        public Task<BackendResult> ValidarSMSAccesoSCA(HeaderSecurity headerSecurity, UsuarioValidaSMSAccesoSCARequest request)
        {
            // Skips PreExecute and returns an already-completed task whose result is null.
            return Task.FromResult((BackendResult)null);
        }

        public Task<BackendResult> SolicitarSMSAccesoSCA(HeaderSecurity headerSecurity)
        {
            // Works like ValidarSMSAccesoSCA: no preamble, and the result is null.
            return Task.FromResult((BackendResult)null);
        }
    }
}
