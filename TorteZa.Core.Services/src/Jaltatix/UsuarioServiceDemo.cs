/*
 * Serves the user-account operations of IUsuarioService from canned, in-memory data, so the code
 * calling the service gets answers without any remote call. Most methods build a fixed response,
 * await the inherited PreExecute step, and return it. A few return straight through
 * Task.FromResult without calling PreExecute. The only shared state is the static contact-email
 * list. GetEmailsContacto reads it, AltaEmailIniciar appends to it, and ModificarEmailIniciar
 * rewrites its principal flags; because it is static, those changes outlive any single instance
 * for the life of the process. Dates in responses are computed from DateTime.Now at each call, so
 * they move with the clock.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class UsuarioServiceDemo : BaseServiceDemo, IUsuarioService
    {
        /// <summary>
        /// Returns an empty response at once, with no PreExecute call. The request is not read, so
        /// any input, null included, gives the same result.
        /// </summary>
        public Task<GenerarPinConsultasSolicitarResponse> GenerarPinSoloConsultas(GenerarPinConsultasSolicitarRequest request)
        {
            return Task.FromResult(new GenerarPinConsultasSolicitarResponse());
        }
        /// <summary>
        /// Same shape as GenerarPinSoloConsultas: an empty confirmation response with no PreExecute
        /// call and no use of the request.
        /// </summary>
        public Task<GenerarPinConsultasConfirmarResponse> GenerarPinSoloConsultasConfirmar(GenerarPinConsultasConfirmarRequest request)
        {
            return Task.FromResult(new GenerarPinConsultasConfirmarResponse());
        }
        /// <summary>
        /// Static, so every instance of the service reads and mutates this one list. It starts with
        /// two removable entries, and only the first is principal. Entries added later stay until
        /// the process ends.
        /// </summary>
        static List<DatosEmailDto> lsEmails = new List<DatosEmailDto>() {
                new DatosEmailDto
                {
                    Eliminable=true, Email= "aa@i.es", IndicadorEmail=2, Principal=true
                },
                new DatosEmailDto{
                    Eliminable=true, Email= "bb@bb.es", IndicadorEmail=3, Principal=false
                }
            };
        /// <summary>
        /// Marked async but contains no await, so it completes synchronously, skips PreExecute, and
        /// always returns the same fixed identity fields.
        /// </summary>
        public async Task<GetUserInfoResponse> Info()
        {
            return new GetUserInfoResponse
            {
                Clalf = "", Login = "899091", LoginType = "part", Nici = "1", Nif = "899091K", Nip = "00008990910"
            };
        }
        /// <summary>
        /// Returns the same fixed ticket and login values on every call, without PreExecute.
        /// </summary>
        public Task<GetLoginPMResponse> LoginPM()
        {
            return Task.FromResult(new GetLoginPMResponse { TicketPM = "1234", LoginPM = "1234" });
        }
        /// <summary>
        /// Mirrors LoginPM with its own response type: fixed values and no PreExecute.
        /// </summary>
        public Task<GetLoginPMConsultasResponse> LoginPmConsultas()
        {
            return Task.FromResult(new GetLoginPMConsultasResponse { TicketPM = "1234", LoginPM = "1234" });
        }
        /// <summary>
        /// The response holds the static list itself rather than a copy. Later changes made by
        /// AltaEmailIniciar or ModificarEmailIniciar are therefore visible through a response
        /// obtained earlier.
        /// </summary>
        public async Task<GetEmailsContactoResponse> GetEmailsContacto()
        {
            var response = new GetEmailsContactoResponse
            {
                DatosEmails = lsEmails
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The list is changed here, at the start step, not in AltaEmailFinalizar. A caller that
        /// starts an alta but never finalizes still sees the new address in GetEmailsContacto.
        /// Duplicates are not checked, so adding the same address twice gives two entries.
        /// </summary>
        public async Task<IniciarOperacionResponse> AltaEmailIniciar([Body] AltaEmailIniciarRequest request)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse()
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
            // Clearing every existing flag first keeps a single principal entry when the new
            // address takes that role. Example: from the seeded list, a request with Principal
            // true leaves both seeded entries non-principal and appends a third, principal entry.
            if (request.Principal)
            {
                lsEmails.ForEach(e => { e.Principal = false; });
            }
            // Every added entry gets IndicadorEmail 4, whatever the list size, so several added
            // entries can share that indicator.
            lsEmails.Add(new DatosEmailDto()
            {
                Email = request.Email,
                Principal = request.Principal,
                Eliminable = true,
                IndicadorEmail = 4
            });

            await PreExecute();
            return await Task.FromResult(response);
        }
        /// <summary>
        /// Ignores the request and always reports a successful signature. Its only job in the
        /// two-step flow is to confirm what AltaEmailIniciar already did.
        /// </summary>
        public async Task<AltaEmailFinalizarResponse> AltaEmailFinalizar([Body] FinalizarOperacionRequest request)
        {
            var response = new AltaEmailFinalizarResponse()
            {
                EstadoFirma = EstadoFirmaSPA.Ok,
                Mensaje = "El email de contacto se ha añadido correctamente",
                Titulo = "¡Todo ok!"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        /// <summary>
        /// Only the principal flags change here; no stored address is replaced with request data.
        /// request.Emails must not be null, because Where throws on a null source.
        /// </summary>
        public async Task<IniciarOperacionResponse> ModificarEmailIniciar([Body] ModificarEmailIniciarRequest request)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse()
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
            // FirstOrDefault returns null when no entry in request.Emails has PrincipalNuevo set.
            // In that case the loop below is skipped and the principal flags stay as they are.
            var changesMain = request.Emails.Where(e => e.PrincipalNuevo).FirstOrDefault();
            // The if has no braces, so it governs the whole foreach. When no entry asks to become
            // principal, no flag is touched.
            if (changesMain != null)
            foreach (var mail in lsEmails)
            {
                // String == compares ordinally and is case-sensitive. Example: if EmailNuevo
                // matches the second seeded entry, that entry becomes principal and all others are
                // cleared. If EmailNuevo matches no entry, every entry ends up non-principal.
                if (mail.Email == changesMain.EmailNuevo)
                {
                    mail.Principal = true;
                }
                else mail.Principal = false;
            }
            await PreExecute();
            return await Task.FromResult(response);
        }
        /// <summary>
        /// Ignores the request and always reports success, like AltaEmailFinalizar.
        /// </summary>
        public async Task<ModificarEmailFinalizarResponse> ModificarEmailFinalizar([Body] FinalizarOperacionRequest request)
        {
            var response = new ModificarEmailFinalizarResponse()
            {
                EstadoFirma = EstadoFirmaSPA.Ok,
                Mensaje = "El email ha sido cambiado correctamente",
                Titulo = "¡Todo ok!"
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Never rejects, whatever the request holds.
        /// </summary>
        public async Task<CambiarClaveFirmaResponse> CambiarClaveFirma([Body] CambiarClaveFirmaRequest request)
        {
            await PreExecute();
            return await Task.FromResult(new CambiarClaveFirmaResponse { Rejected = false, RejectedMessage = String.Empty });
        }
        /// <summary>
        /// Always accepted. The response is returned directly rather than wrapped in
        /// Task.FromResult; the result is the same.
        /// </summary>
        public async Task<CambiarPasswordResponse> CambiarPassword([Body] CambiarPasswordRequest request)
        {
            await PreExecute();
            return new CambiarPasswordResponse { Rejected = false, RejectedMessage = string.Empty };
        }

        /// <summary>
        /// Reports the recovery process as already Finalizado, with a fixed process id. A caller
        /// that branches on Estado goes straight to FinalizarOlvideClaveFirma without any
        /// intermediate step.
        /// </summary>
        public async Task<IniciarOlvideClaveFirmaResponse> IniciarOlvideClaveFirma([Body] IniciarOlvideClaveFirmaRequest request)
        {
            var response = new IniciarOlvideClaveFirmaResponse
            {
                Estado = EstadoProcesoSca.Finalizado,
                IdProcesoSca = "1234"
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Always accepts, regardless of the request.
        /// </summary>
        public async Task<FinalizarOlvideClaveFirmaResponse> FinalizarOlvideClaveFirma([Body] FinalizarOlvideClaveFirmaRequest request)
        {

            var response = new FinalizarOlvideClaveFirmaResponse
            {
                Rejected = false,
                RejectedMessage = String.Empty
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The Contratos initializer has no new, so it calls Add on the list the property already
        /// holds, appending the two codes to it instead of replacing it.
        /// </summary>
        public async Task<IniciarRecuperarPasswordResponse> IniciarRecuperarPassword([Query] IniciarRecuperarPasswordRequest request)
        {
            var response = new IniciarRecuperarPasswordResponse
            {
                Rejected = false,
                RejectedMessage = String.Empty,
                Contratos = { "A12345", "B67589" }
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Always accepts the recovery, regardless of the query values.
        /// </summary>
        public async Task<FinalizarRecuperarPasswordResponse> FinalizarRecuperarPassword([Query] FinalizarRecuperarPasswordRequest request)
        {
            var response = new FinalizarRecuperarPasswordResponse
            {
                Rejected = false,
                RejectedMessage = String.Empty
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns an empty response without PreExecute, for any request.
        /// </summary>
        public Task<PostLoginResponse> Postlogin(PostLoginRequest request)
        {
            return Task.FromResult(new PostLoginResponse());
        }

        /// <summary>
        /// Shares PostLoginResponse with Postlogin and likewise returns it empty.
        /// </summary>
        public Task<PostLoginResponse> PostloginRechazo(PostLoginRechazoRequest request)
        {
            return Task.FromResult(new PostLoginResponse());
        }

        /// <summary>
        /// mostrarDatosProfesionales is not read, so true and false give the same data. The birth
        /// date is always forty years before the call and the constitution date four years before
        /// it.
        /// </summary>
        public Task<GetDatosUsuarioResponse> GetDatosUsuario(bool mostrarDatosProfesionales)
        {
            return Task.FromResult(new GetDatosUsuarioResponse()
            {
                DatosContacto = new DatosUsuario()
                {
                    Apellidos = "Demo",
                    Clalf = "0000011101000000",
                    CodigoPostal = "99999",
                    Direccion = "Demo",
                    Email = "demo@demo.demo",
                    Localidad = "Demo",
                    Nif = "12345678J",
                    Nombre = "Demo",
                    Pais = "Demo",
                    Provincia = "Demo",
                    Telefono = "123456789",
                    PersonaFisica = true,
                    FechaConstitucion = DateTime.Now.AddYears(-4),
                    FechaNacimiento = DateTime.Now.AddYears(-40)
                }
            });
        }
        /// <summary>
        /// FechaIngreso is explicitly null, so consumers of this response must handle a missing
        /// join date. The birth date here is thirty years before the call, which differs from the
        /// forty used in GetDatosUsuario.
        /// </summary>
        public Task<GetDatosContactoExtendidosResponse> GetDatosContactoExtendidos()
        {
            return Task.FromResult(new GetDatosContactoExtendidosResponse()
            {
                DatosContacto = new DatosContacto()
                {
                    Apellidos = "Demo",
                    Clalf = "0000011101000000",
                    CodigoPostal = "99999",
                    DatosExtendidos = new DatosExtendidos
                    {
                        CNAE = "8520 Educación Primaria",
                        EstadoCivil = "Soltero",
                        Estudios = "Universitarios",
                        FechaIngreso = null,
                        FechaNacimiento = DateTime.Now.AddYears(-30),
                        MarcaGestorBancaPrivada = true,
                        Nacionalidad = "España",
                        PaisNacimiento = "España",
                        PaisResidencia = "España",
                        Profesion = "Profesor",
                        ValorIdentificacion = "0 55500050 00",                        
                    },
                    Direccion = "Demo",
                    Email = "demo@demo.demo",
                    Foto = string.Empty,
                    Localidad = "Demo",
                    Nif = "12345678J",
                    Nombre = "Demo",
                    Pais = "Demo",
                    Provincia = "Demo",
                    Telefono = "123456789"
                }
            });
        }

        /// <summary>
        /// Returns the same three contract codes as GetContratosRecuperarPasswordV2, so switching
        /// between the two changes nothing in the result.
        /// </summary>
        [Obsolete]
        public Task<GetContratosRecuperarPasswordResponse> GetContratosRecuperarPassword([Body] GetContratosRecuperarPasswordRequest request)
        {
            return Task.FromResult(new GetContratosRecuperarPasswordResponse
            {
                Rejected = false,
                RejectedMessage = null,
                Contratos = new List<string> { "012345", "123456", "234567" }
            });
        }
        /// <summary>
        /// RejectedMessage is null here, unlike the empty string used elsewhere, so a consumer that
        /// checks for an empty string will not match.
        /// </summary>
        public Task<GetContratosRecuperarPasswordResponse> GetContratosRecuperarPasswordV2([Body] GetContratosRecuperarPasswordRequest request)
        {
            return Task.FromResult(new GetContratosRecuperarPasswordResponse
            {
                Rejected = false,
                RejectedMessage = null,
                Contratos = new List<string> { "012345", "123456", "234567" }
            });
        }
        /// <summary>
        /// Returns a default-constructed response after PreExecute. Every field keeps its type
        /// default.
        /// </summary>
        public async Task<IniciarCambioPasswordResponse> IniciarCambioPassword([Body] IniciarCambioPasswordRequest request)
        {
            await PreExecute();
            return new IniciarCambioPasswordResponse();
        }

        /// <summary>
        /// Same pattern as IniciarCambioPassword: a default response after PreExecute.
        /// </summary>
        public async Task<FinalizarCambioPasswordResponse> FinalizarCambioPassword([Body] FinalizarCambioPasswordRequest request)
        {
            await PreExecute();
            return new FinalizarCambioPasswordResponse();
        }

        /// <summary>
        /// Default response after PreExecute; the request is not read.
        /// </summary>
        public async Task<IniciarCambioClaveFirmaResponse> IniciarCambioClaveFirma([Body] IniciarCambioClaveFirmaRequest request)
        {
            await PreExecute();
            return new IniciarCambioClaveFirmaResponse();
        }
        /// <summary>
        /// Default response after PreExecute; the request is not read.
        /// </summary>
        public async Task<FinalizarCambioClaveFirmaResponse> FinalizarCambioClaveFirma([Body] FinalizarCambioClaveFirmaRequest request)
        {
            await PreExecute();
            return new FinalizarCambioClaveFirmaResponse();
        }

        /// <summary>
        /// Address fields are fixed. Direccion is a single preformatted line that is not built from
        /// Calle or the other parts.
        /// </summary>
        public async Task<GetDatosDomicilioResponse> ObtenerDatosDomicilio()
        {
            var response = new GetDatosDomicilioResponse
            {
                Calle = "Calle Demo",
                CodigoPostal = "12345",
                Direccion = "CL DEMO 9 1-A, 12345 MADRID (MADRID)",
                Localidad = "MADRID",
                Provincia = "MADRID",
                Pais = "España"
            };
            await PreExecute();
            return response;
        }

        /// <summary>
        /// Three accesses, newest first: now, one day ago and five days ago. Their Ids decrease in
        /// the same order, and only the middle one is flagged as mobile.
        /// </summary>
        public async Task<GetUserUltimosAccesosResponse> GetUltimosAccesosUsuario()
        {
            var response = new GetUserUltimosAccesosResponse
            {
                Accesos = new List<UserInfoAcceso>{ 
                    new UserInfoAcceso
                    {
                        Id = 24976,
                        HoraAcceso = DateTime.Now,
                        Ip = "127.0.0.1",
                        Resultado = "SUCCEDED",
                        IsMobile = false
                    },
                    new UserInfoAcceso
                    {
                        Id = 24960,
                        HoraAcceso = DateTime.Now.AddDays(-1),
                        Ip = "127.0.0.1",
                        Resultado = "SUCCEDED",
                        IsMobile = true
                    },
                    new UserInfoAcceso
                    {
                        Id = 24950,
                        HoraAcceso = DateTime.Now.AddDays(-5),
                        Ip = "127.0.0.1",
                        Resultado = "SUCCEDED",
                        IsMobile = false
                    }
                }
            };
            await PreExecute();
            return response;
        }

        /// <summary>
        /// A fresh Guid string is returned as IdOperacion on each call but is not stored. The
        /// finalize and receipt methods accept any id.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAltaTelefono([Body] IniciarAltaTelefonoContactoRequest request)
        {
            var response = new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                Error = false,
                Mensaje = String.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Phone finalizers use the EstadoFirma enum, while the email finalizers use
        /// EstadoFirmaSPA. Changing one does not affect the other.
        /// </summary>
        public async Task<FinalizarAltaTelefonoContactoResponse> FinalizarAltaTelefono([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarAltaTelefonoContactoResponse()
            {
                EstadoFirma = EstadoFirma.OK,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "¡Hecho! Ha firmado operacion alta teléfono contacto"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// idOperacion is not read, so any Guid gets the same document. The Base64 constant is
        /// decoded again on every call, giving a new byte array each time.
        /// </summary>
        public async Task<ObtenerJustificanteAltaTelefonoContactoResponse> ObtenerJustificanteAltaTelefono([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerJustificanteAltaTelefonoContactoResponse()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreJustificante = "Justificante-Alta-Telefono-Demo"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Same as IniciarAltaTelefono: a new, unstored operation id on every call.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarModificacionTelefono([Body] IniciarModificacionTelefonoContactoRequest request)
        {
            var response = new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                Error = false,
                Mensaje = String.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Always reports a successful signature, without reading the request.
        /// </summary>
        public async Task<FinalizarModificacionTelefonoContactoResponse> FinalizarModificacionTelefono([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarModificacionTelefonoContactoResponse()
            {
                EstadoFirma = EstadoFirma.OK,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "¡Hecho! Ha firmado operacion modificación teléfono contacto"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Decodes the same shared Base64 constant as the alta receipt; only the file name differs.
        /// </summary>
        public async Task<ObtenerJustificanteModificacionTelefonoContactoResponse> ObtenerJustificanteModificacionTelefono([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerJustificanteModificacionTelefonoContactoResponse()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreJustificante = "Justificante-Modificacion-Telefono-Demo"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// numeroTelefono is ignored. Every number reports a pending Modificacion of a
        /// non-principal phone at index 2 with type M.
        /// </summary>
        public async Task<GetEstadoTelefonoContactoResponse> GetEstadoTelefonoContacto([Query] string numeroTelefono)
        {
            var response = new GetEstadoTelefonoContactoResponse()
            {
                TipoOperacion = TipoOperacionTelefono.Modificacion,
                DatosTelefono = new DatosTelefonoDto
                {
                    Indice = 2,
                    EsPrincipal = false,
                    Tipo = "M"
                }
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Always reports the contract as valid, whatever the query.
        /// </summary>
        public async Task<ValidarContratoUsuarioResponse> ValidarContratoUsuario([Query] ValidarContratoUsuarioRequest request)
        {
            var response = new ValidarContratoUsuarioResponse()
            {
                Rejected = false,
                RejectedMessage = String.Empty,
                Valido = true
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Always returns IdSatisfaccion 1, so every survey created here shares one id.
        /// </summary>
        public async Task<UsuariosSatisfaccionConsultarCrearResponse> SatisfaccionConsultarCrearNuevo([Body] UsuariosSatisfaccionConsultarCrearRequest request)
        {
            var response = new UsuariosSatisfaccionConsultarCrearResponse()
            {
                IdSatisfaccion = 1,
                Rejected = false,
                RejectedMessage = String.Empty
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Echoes the same IdSatisfaccion 1 without checking it against the request.
        /// </summary>
        public async Task<UsuariosSatisfaccionContestarResponse> SatisfaccionContestar([Body] UsuariosSatisfaccionContestarRequest request)
        {
            var response = new UsuariosSatisfaccionContestarResponse()
            {
                IdSatisfaccion = 1,
                Rejected = false,
                RejectedMessage = String.Empty
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Every usage type gets the same answer: neither key is locked and sign-in is allowed.
        /// </summary>
        public async Task<VerificarAccesoUsuarioResponse> VerificarAccesoUsuario([Query] TipoUsoAccesoUsuario tipoUsoAccesoUsuario)
        {
            var response = new VerificarAccesoUsuarioResponse()
            {
                ClaveAccesoBloqueado = false,
                ClaveFirmaBloqueada = false,
                PuedeIniciarSesion = true,
                Rejected = false,
                RejectedMessage = String.Empty
            };
            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
