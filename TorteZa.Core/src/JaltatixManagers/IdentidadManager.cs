/*
 * Signs a user in against an OIDC identity service and then builds the signed-in user in the
 * shared App.Usuario. IniciarSesion (with a user code) or IniciarSesionConRefreshToken (with a
 * stored refresh token) first clears the previous user and notification state, then gets tokens
 * and creates a fresh App.Usuario. CompletarIniciarSesion must run next: it opens the backend
 * session, loads claims, contracts, terms acceptance and profile data, and writes the
 * remembered-user file. Every service is resolved on demand from the MvvmCross IoC container. The
 * only state the class keeps is _usuarioDiferente, which the sign-in step sets and
 * RellenarRememberUser later reads.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers.Gdpr;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Contrato = TorteZa.Core.Models.Contrato;
using UsuarioModel = TorteZa.Core.Models.Usuario;

namespace TorteZa.Core.JaltatixManagers
{
    public class IdentidadManager : IIdentidadManager
    {
        /// <summary>
        /// Set by both sign-in entry points and read in RellenarRememberUser. When true, settings
        /// saved for the previous user (TouchID state, product flags) are not copied into the new
        /// remembered-user record.
        /// </summary>
        private bool _usuarioDiferente;

        /// <summary>
        /// Returns Error when authentication gives no result or reports an error. Returns
        /// RedireccionNecesaria when there is no access token and no error flag, and Exito once
        /// tokens and claims are stored. Any exception becomes Error, so callers never receive one.
        /// </summary>
        public async Task<RespuestaInciarSesionIdentidad> IniciarSesion(string codigoUsuario = "", bool soloConsultas = false, string nombreUsuario = "", string loginType = "")
        {
            try
            {
                IOidcIdentityService identidadService = Mvx.IoCProvider.Resolve<IOidcIdentityService>();

                // Old user and notification state are cleared before authenticating, so even a
                // failed attempt leaves no earlier session data behind.
                Mvx.IoCProvider.Resolve<IUserManager>().CleanUserData();
                ResetStatefulManagers();

                var credenciales = await identidadService.Authenticate(codigoUsuario, soloConsultas, nombreUsuario, loginType);

                if (credenciales == null)
                {
                    return RespuestaInciarSesionIdentidad.Error;
                }
                else
                {
                    if (string.IsNullOrEmpty(credenciales.AccessToken))
                    {
                        return credenciales.IsError ? RespuestaInciarSesionIdentidad.Error : RespuestaInciarSesionIdentidad.RedireccionNecesaria;
                    }
                    else
                    {
                        // Example: codigoUsuario "A1" with identity name "A1" gives false, so
                        // saved preferences are reused. Any mismatch, including a missing name,
                        // gives true.
                        _usuarioDiferente = codigoUsuario != credenciales?.User?.Identity?.Name;
                        App.Usuario = new UsuarioModel();
                        App.Usuario.TokenIdentity = credenciales.AccessToken;
                        // Turns the absolute expiry into seconds remaining, measured against local
                        // DateTime.Now. An expiry 3600.7 s ahead gives 3600 because the cast
                        // truncates, and an expiry already past gives a negative value.
                        // LoginSesiones passes this number to the identity refresh timer.
                        App.Usuario.TokenIdentityExpireInSeconds = (int)(credenciales.AccessTokenExpiration - DateTime.Now).TotalSeconds;
                        App.Usuario.RefreshTokenIdentity = credenciales.RefreshToken;
                        App.Usuario.JwtIdentity = credenciales.IdentityToken;

                        // Claims is null when the credentials carry no User; GetClaimValue then
                        // yields empty strings for every lookup.
                        App.Usuario.Claims = credenciales.User?.Claims;

                        // Sets CodigoUsuario, TipoUsuario and AccesoModoIniciacion from the token
                        // claims. GetClaimsUsuario in CompletarIniciarSesion later overwrites the
                        // first two with backend values.
                        await RellenarClaims(App.Usuario.Claims);

                        // A failure to fetch the identity cookies is swallowed, so it cannot turn
                        // an already successful authentication into Error.
                        try
                        {
                            await Mvx.IoCProvider.Resolve<IIdentidadCookieService>().GetCookiesIdentidad();
                        }catch (Exception ex){}

                        return RespuestaInciarSesionIdentidad.Exito;
                    }
                }
            }
            catch (Exception ex)
            {
                return RespuestaInciarSesionIdentidad.Error;
            }
        }

        /// <summary>
        /// Silent sign-in with a stored refresh token. Returns false for a null result, a missing
        /// access token or any exception. Claims are not read here, so CodigoUsuario and
        /// TipoUsuario stay unset until GetClaimsUsuario runs in CompletarIniciarSesion.
        /// </summary>
        public async Task<bool> IniciarSesionConRefreshToken(string refreshToken)
        {
            try
            {
                IOidcIdentityService identidadService = Mvx.IoCProvider.Resolve<IOidcIdentityService>();

                Mvx.IoCProvider.Resolve<IUserManager>().CleanUserData();

                ResetStatefulManagers();

                var credenciales = await identidadService.RefreshToken(refreshToken);

                if (credenciales == null || string.IsNullOrEmpty(credenciales.AccessToken))
                {
                    return false;
                }
                else
                {
                    // A refresh-token login is treated as the same user, so RellenarRememberUser
                    // keeps the preferences saved in the file.
                    _usuarioDiferente = false;
                    App.Usuario = new UsuarioModel();

                    App.Usuario.TokenIdentity = credenciales.AccessToken;
                    App.Usuario.TokenIdentityExpireInSeconds = (int)(credenciales.AccessTokenExpiration - DateTime.Now).TotalSeconds;
                    App.Usuario.RefreshTokenIdentity = credenciales.RefreshToken;
                    App.Usuario.JwtIdentity = credenciales.IdentityToken;
                    // With a remembered user, the rotated refresh token replaces the stored one
                    // under the upper-cased user name. This is the same key RellenarRememberUser
                    // uses. The product flags are copied because App.Usuario was just created
                    // without them.
                    if (App.RememberUser != null)
                    {
                        Mvx.IoCProvider.Resolve<ISecureStorageService>().SavePasswordForUser(App.RememberUser.UserName.ToUpper(), App.Usuario.RefreshTokenIdentity);
                        App.Usuario.TieneCuentaDeFondos = App.RememberUser.TieneCuentaDeFondos;
                        App.Usuario.TienePensiones = App.RememberUser.TienePensiones;
                        App.Usuario.TienePlanesEmpleo = App.RememberUser.TienePlanesEmpleo;
                        App.Usuario.TieneValoresContratados = App.RememberUser.TieneValoresContratados;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// This must run after a successful IniciarSesion or IniciarSesionConRefreshToken. Each
        /// step needs App.Usuario, and the order matters. The session token from LoginSesiones is
        /// used by later backend calls and by SesionFraudeWelremex. CheckUserCanLogin nulls
        /// App.Usuario and throws before any data for a blocked user is loaded.
        /// </summary>
        public async Task CompletarIniciarSesion()
        {
            // LoginSesiones needs TokenIdentityExpireInSeconds from sign-in. GetClaimsUsuario must
            // come before CondicionesContrato, RellenarDatosUsuario and RellenarRememberUser,
            // which branch on TipoUsuario or read CodigoUsuario.
            await LoginSesiones();

            await GetClaimsUsuario();

            await CheckUserCanLogin();

            await ObtenerContratos();

            await CondicionesContrato(App.Usuario.TipoUsuario);

            // Not awaited: the following steps go on while this login runs, and a failure in it
            // does not stop CompletarIniciarSesion.
            _ = LoginPlataformaMulticanal();

            // Needs SessionToken from LoginSesiones and RvaOfuscado from GetClaimsUsuario, both
            // set earlier in this sequence.
            await SesionFraudeWelremex();
            await RellenarDatosUsuario();

            // Runs after profile loading, so the remembered record is built from the user as
            // filled by the steps above.
            RellenarRememberUser();

            await InicializarAdobeAnalyticsID();

            // Tracks the successful login only while App.Usuario is still set.
            EnviaTrazasAcceso();
        }

        /// <summary>
        /// Throws JaltatixBackendException with a user-facing message when access is denied. The
        /// timers started by LoginSesiones are left running.
        /// </summary>
        private async Task CheckUserCanLogin()
        {
            var accesoRespuesta = await Mvx.IoCProvider.Resolve<IUsuarioService>().VerificarAccesoUsuario(TipoUsoAccesoUsuario.Login);

            if (!accesoRespuesta.PuedeIniciarSesion)
            {
                App.Usuario = null;

                throw new JaltatixBackendException(
                    new ApiGatewayErrorInfo { FriendlyMessage = "El usuario esta bloqueado y no se puede iniciar sesión" }
                );
            }
        }

        /// <summary>
        /// Public way to repeat the multichannel platform login. Here it is awaited, unlike the
        /// call in CompletarIniciarSesion.
        /// </summary>
        public async Task RefreshTokenPlataformaMulticanal()
        {
            await LoginPlataformaMulticanal();
        }

        private async Task LoginSesiones()
        {
            // The identity refresh timer starts before the backend session is created, using the
            // seconds computed at sign-in.
            ISessionService sessionService = Mvx.IoCProvider.Resolve<ISessionService>();

            //Session service - IdentidadToken
            sessionService.StartTimerRefreshTokenIdentidad(App.Usuario.TokenIdentityExpireInSeconds);

            //Session service - Jaltatix
            var loginResponse = await Mvx.IoCProvider.Resolve<IJaltatixSessionService>().Crear();

            // Later backend calls depend on this token. SesionFraudeWelremex also passes it on.
            App.Usuario.SessionToken = loginResponse.TokenSesion;

            // The session refresh and inactivity timers start only after Crear returns. If Crear
            // throws, only the identity timer is running.
            sessionService.StartTimerRefrescoSesionJaltatix(loginResponse.ExpiraEn);
            sessionService.StartTimerInactividadUsuario();
        }

        private async Task GetClaimsUsuario()
        {
            var claimsResponse = await Mvx.IoCProvider.Resolve<IUserManager>().GetInfoUsuario();

            // Backend values replace the claim-derived CodigoUsuario and TipoUsuario that were set
            // at sign-in.
            App.Usuario.CodigoUsuario = claimsResponse.Login;
            App.Usuario.NIF = claimsResponse.Nif;
            App.Usuario.NIP = claimsResponse.Nip;
            // Removes every space, not just the outer ones. For example, "AB CD " becomes "ABCD".
            App.Usuario.Clalf = claimsResponse.Clalf.Replace(" ", String.Empty);
            // A value that is not an integer or lies outside the Int32 range throws here and
            // aborts CompletarIniciarSesion.
            App.Usuario.NICI = Convert.ToInt32(claimsResponse.Nici);
            App.Usuario.TipoUsuario = claimsResponse.TipoUsuario;
            App.Usuario.RvaOfuscado = claimsResponse.NiciOfuscadoRva;
        }

        private async Task LoginPlataformaMulticanal()
        {
            await Mvx.IoCProvider.Resolve<IPlataformaMulticanalManager>().TryLoginPM();
        }

        private void RellenarRememberUser()
        {
            // The remembered-user record is written only outside the FAKE environment and outside
            // the public-office environment. Otherwise App.RememberUser is left as it was.
            var esEntornoOficinaPublica = Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetEntornoOficinaPublica();
            if (ApiSettings.Entorno != "FAKE" && !esEntornoOficinaPublica)
            {
                App.RememberUser = new RememberUserModel
                {
                    IsSoloConsultas = App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta,
                    IsEmpresa = App.Usuario.TipoUsuario == TipoDeLogin.Negocio,
                    IsFamilia = App.Usuario.TipoUsuario == TipoDeLogin.Familias,
                    UserName = App.Usuario.CodigoUsuario,
                    FullName = App.Usuario.NombreCompleto,
                    UserAvatar = App.Usuario.FotoBytes,
                    TouchIdStatus = TouchIdSelectedAccess.NotConfigured,
                    NICI = App.Usuario.NICI
                };

                //Opción para rellenar campos con la última consulta realizada si ya existiese el fichero
                IFileService fileService = Mvx.IoCProvider.Resolve<IFileService>();
                // Reads the previous record from the same file that is overwritten below. Its
                // TouchID, Beltelin and product settings carry over only when the same user signed
                // in again.
                var userLastConsult = fileService.ReadTextFile<RememberUserModel>("user_recordado.txt");
                if (userLastConsult != null && !_usuarioDiferente)
                {
                    App.RememberUser.TouchIdStatus = userLastConsult.TouchIdStatus;
                    App.RememberUser.TouchID = userLastConsult.TouchID;
                    App.RememberUser.AccesoBeltelin = userLastConsult.AccesoBeltelin;
                    App.RememberUser.TieneCuentaDeFondos = userLastConsult.TieneCuentaDeFondos;
                    App.RememberUser.TienePensiones = userLastConsult.TienePensiones;
                    App.RememberUser.TienePlanesEmpleo = userLastConsult.TienePlanesEmpleo;
                    App.RememberUser.TieneValoresContratados = userLastConsult.TieneValoresContratados;
                }
                // Written in every case, so a different user replaces the previous user's record
                // and settings.
                fileService.WriteTextFile("user_recordado.txt", App.RememberUser);

                // The new record starts as NotConfigured, so this branch runs only when Activated
                // was carried over from the file. The refresh token is then stored under the
                // upper-cased code that IniciarSesionConRefreshToken also uses.
                if (App.RememberUser.TouchIdStatus == TouchIdSelectedAccess.Activated)
                {
                    Mvx.IoCProvider.Resolve<ISecureStorageService>().SavePasswordForUser(App.Usuario.CodigoUsuario.ToUpper(), App.Usuario.RefreshTokenIdentity);
                }
            }
        }



        private void EnviaTrazasAcceso()
        {
            if (App.Usuario != null)
            {
                // Guarded because CheckUserCanLogin can set App.Usuario to null.
                Mvx.IoCProvider.Resolve<IAdobeAnalyticsManager>().TrackAction("loginOK", null);
            }
        }

        private async Task InicializarAdobeAnalyticsID()
        {
            await Mvx.IoCProvider.Resolve<IAdobeAnalyticsManager>().AsociarNiciToIdInvitado();
        }

        private async Task SesionFraudeWelremex()
        {
            // Skipped in demo mode and when no user is set, so the fraud service then gets no
            // session info.
            if (App.Usuario != null && ApiSettings.ModoDemoActivo == false)
            {
                var configResponse = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetConfiguracion();
                bool esUsuarioParticular = false;
                if (configResponse?.Funcionalidades != null && configResponse.Funcionalidades.Any())
                {
                    // True when any enabled feature has type Generica. A null or empty feature
                    // list leaves it false.
                    esUsuarioParticular = configResponse.Funcionalidades.Any(f => f.TipoFuncionalidad == FuncionalidadEnum.Generica && f.Habilitada == true);
                }


                Mvx.IoCProvider.Resolve<IWelremexService>().SetSessionInfo(App.Usuario.SessionToken, App.Usuario.RvaOfuscado, esUsuarioParticular);
            }
        }

        private async Task RellenarDatosUsuario()
        {
            Mvx.IoCProvider.Resolve<IUserManager>();
            var suManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();
            var usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
            var contratoFamiliaManager = Mvx.IoCProvider.Resolve<IContratosFamiliaManager>();
            // The three user requests and the PFM login start together and are awaited as one. Any
            // failure except PFM, which swallows its own errors, is rethrown by WhenAll and stops
            // CompletarIniciarSesion.
            var taskDatosUsuario = usuarioManager.GetDatosUsuario();
            var taskUltimosAccesos = usuarioManager.GetUltimosAccesosUsuario();
            var taskFoto = suManager.ObtenerPerfil();
            var taskLogPfm = LogInPfm();
            await Task.WhenAll(taskDatosUsuario, taskUltimosAccesos, taskFoto, taskLogPfm);
            // Awaiting a completed task here only reads its result.
            var datosUsuario = await taskDatosUsuario;
            App.Usuario.Nombre = datosUsuario.DatosContacto.Nombre;
            App.Usuario.Apellidos = datosUsuario.DatosContacto.Apellidos;
            App.Usuario.Telefono = datosUsuario.DatosContacto.Telefono;
            App.Usuario.TieneTelefono = !string.IsNullOrEmpty(datosUsuario.DatosContacto.Telefono);
            var ultimosAccesos = await taskUltimosAccesos;
            if (ultimosAccesos?.Accesos?.Any() == true)
            {
                // Sorts by HoraAcceso and takes the last, so accesses at 09:00 and 18:30 give
                // 18:30. DateTime.Now is used when that entry or its time is null.
                App.Usuario.FechaUltimoAcceso = ultimosAccesos.Accesos.OrderBy(x => x.HoraAcceso).Last()?.HoraAcceso ?? DateTime.Now;
            }

            // Calcular EsMenorFamilia
            if (App.Usuario.TipoUsuario == TipoDeLogin.Familias)
            {
                // Only Familias users are checked. For other types EsMenorFamilia keeps its
                // default, which ComprobarGdpr relies on.
                App.Usuario.EsMenorFamilia = await contratoFamiliaManager.EsMenorFamilia();
            }

            // ComprobarGdpr runs once EsMenorFamilia is known.
            await ComprobarGdpr();
        }

        private async Task ComprobarGdpr()
        {
            var _gdprManager = Mvx.IoCProvider.Resolve<IGdprManager>();
            // Consent applies to Particular, ParticularSoloConsulta and adult Familias users. A
            // Familias minor, Negocio or Universal user skips the call, and GDPRRespondido stays
            // unchanged.
            if (App.Usuario?.TipoUsuario == TipoDeLogin.Particular
                || (App.Usuario?.TipoUsuario == TipoDeLogin.Familias && App.Usuario.EsMenorFamilia == false)
                || App.Usuario?.TipoUsuario == TipoDeLogin.ParticularSoloConsulta)
            {
                GdprObtenerEstadoResponse respuestaEstado = await _gdprManager.ObtenerFormulario();
                // The consent is counted as answered when the service says the consent form need
                // not be shown.
                App.Usuario.GDPRRespondido = !respuestaEstado.MostrarConsentimientos;
            }
        }

        /// <summary>
        /// PFM login errors are swallowed, so this task never faults the WhenAll in
        /// RellenarDatosUsuario.
        /// </summary>
        private async Task LogInPfm()
        {
            try
            {
                await Mvx.IoCProvider.Resolve<IPFMManager>().LogInPfm();
            }
            catch
            {
            }
        }

        private async Task ObtenerContratos()
        {
            var contratos = await Mvx.IoCProvider.Resolve<IContratosService>().GetContratos();
            // Each contract key is the number followed by the holder order padded to three digits.
            // For example, number 4567 with order 2 gives "4567002".
            App.Usuario.Contratos = contratos.Contratos.Select(c => new Core.Models.Contrato
            {
                Codigo = c.Numero,
                Nombre = c.Alias,
                Valor = c.Numero + c.OrdenTitularidad.ToString().PadLeft(3, '0')
            }).ToList();

            // The contract flagged Seleccionado is used if there is one, otherwise the first. An
            // empty list leaves ContratoEnCurso unchanged.
            var contratoSeleccionado = contratos.Contratos.FirstOrDefault(c => c.Seleccionado);
            if (contratoSeleccionado != null)
            {
                App.Usuario.ContratoEnCurso = contratoSeleccionado.Numero + contratoSeleccionado.OrdenTitularidad.ToString().PadLeft(3, '0');
            }
            else if (contratos != null && contratos.Contratos.Any())
            {
                App.Usuario.ContratoEnCurso = contratos.Contratos.First().Numero + contratos.Contratos.First().OrdenTitularidad.ToString().PadLeft(3, '0');
            }
        }

        /// <summary>
        /// Checks acceptance of the latest version and the previous one. Accepting only the
        /// previous version counts as accepted, but a change of terms is flagged. Accepting neither
        /// means not accepted. Accepting the latest counts as accepted, with no change flagged.
        /// </summary>
        private async Task CondicionesContrato(TipoDeLogin tipoUsuario)
        {
            // Starts as accepted, and only the case where neither version is accepted turns it
            // false. ExisteCambioCondiciones is only ever set true here, never cleared.
            App.Usuario.CondicionesAceptadas = true;
            if (tipoUsuario == TipoDeLogin.Familias)
            {
                ICondicionesUsoFamiliaManager _condicionesUsoFamiliasManager = Mvx.IoCProvider.Resolve<ICondicionesUsoFamiliaManager>();
                GetContratosCondicionesFamiliaResponse ultimaVersionCondiciones = await _condicionesUsoFamiliasManager.ObtenerContratosCondicionesFamilias(null);
                Task<ContratoCondicionesFamiliaAceptadasResponse> ultimaVersionCondicionesAceptadasTask = _condicionesUsoFamiliasManager.ObtenerContratoCondicionesFamiliasAceptadas(ultimaVersionCondiciones.Version);
                // Checks the latest version and the one before it. With latest version 5,
                // acceptance of versions 5 and 4 is queried in parallel.
                Task<ContratoCondicionesFamiliaAceptadasResponse> anteriorVersionCondicionesAceptadasTask = _condicionesUsoFamiliasManager.ObtenerContratoCondicionesFamiliasAceptadas(ultimaVersionCondiciones.Version - 1);
                await Task.WhenAll(new Task<ContratoCondicionesFamiliaAceptadasResponse>[] { ultimaVersionCondicionesAceptadasTask, anteriorVersionCondicionesAceptadasTask });
                var ultimaVersionCondicionesAceptadas = await ultimaVersionCondicionesAceptadasTask;
                var anteriorVersionCondicionesAceptadas = await anteriorVersionCondicionesAceptadasTask;

                if (!ultimaVersionCondicionesAceptadas.Aceptado && anteriorVersionCondicionesAceptadas.Aceptado)
                {
                    App.Usuario.CondicionesAceptadas = true;
                    App.Usuario.ExisteCambioCondiciones = true;
                }
                else if (!ultimaVersionCondicionesAceptadas.Aceptado && !anteriorVersionCondicionesAceptadas.Aceptado)
                {
                    App.Usuario.CondicionesAceptadas = false;
                }
            }
            else
            {
                // Negocio uses the business terms. Every other type, including Universal and
                // ParticularSoloConsulta, falls to the particulares terms below.
                if (tipoUsuario == TipoDeLogin.Negocio)
                {
                    ICondicionesUsoNegocioManager _condicionesUsoManager = Mvx.IoCProvider.Resolve<ICondicionesUsoNegocioManager>();
                    GetContratosCondicionesResponse ultimaVersionCondiciones = await _condicionesUsoManager.ObtenerContratosCondiciones(null);
                    Task<GetContratoCondicionesAceptadasResponse> ultimaVersionCondicionesAceptadasTask = _condicionesUsoManager.ObtenerContratoCondicionesAceptadas(ultimaVersionCondiciones.Version);
                    Task<GetContratoCondicionesAceptadasResponse> anteriorVersionCondicionesAceptadasTask = _condicionesUsoManager.ObtenerContratoCondicionesAceptadas(ultimaVersionCondiciones.Version - 1);
                    await Task.WhenAll(new Task<GetContratoCondicionesAceptadasResponse>[] { ultimaVersionCondicionesAceptadasTask, anteriorVersionCondicionesAceptadasTask });
                    var ultimaVersionCondicionesAceptadas = await ultimaVersionCondicionesAceptadasTask;
                    var anteriorVersionCondicionesAceptadas = await anteriorVersionCondicionesAceptadasTask;

                    if (!ultimaVersionCondicionesAceptadas.Aceptado && anteriorVersionCondicionesAceptadas.Aceptado)
                    {
                        App.Usuario.CondicionesAceptadas = true;
                        App.Usuario.ExisteCambioCondiciones = true;
                    }
                    else if (!ultimaVersionCondicionesAceptadas.Aceptado && !anteriorVersionCondicionesAceptadas.Aceptado)
                    {
                        App.Usuario.CondicionesAceptadas = false;
                    }

                }
                else
                {
                    ICondicionesUsoParticularesManager _condicionesUsoManager = Mvx.IoCProvider.Resolve<ICondicionesUsoParticularesManager>();
                    GetContratosCondicionesResponse ultimaVersionCondiciones = await _condicionesUsoManager.ObtenerContratosCondiciones(null);
                    Task<GetContratoCondicionesAceptadasResponse> ultimaVersionCondicionesAceptadasTask = _condicionesUsoManager.ObtenerContratoCondicionesAceptadas(ultimaVersionCondiciones.Version);
                    Task<GetContratoCondicionesAceptadasResponse> anteriorVersionCondicionesAceptadasTask = _condicionesUsoManager.ObtenerContratoCondicionesAceptadas(ultimaVersionCondiciones.Version - 1);
                    // The array order differs from the other branches, but both tasks are awaited,
                    // so the outcome is the same.
                    await Task.WhenAll(new Task<GetContratoCondicionesAceptadasResponse>[] { anteriorVersionCondicionesAceptadasTask, ultimaVersionCondicionesAceptadasTask });
                    var anteriorVersionCondicionesAceptadas = await anteriorVersionCondicionesAceptadasTask;
                    var ultimaVersionCondicionesAceptadas = await ultimaVersionCondicionesAceptadasTask;

                    if (!ultimaVersionCondicionesAceptadas.Aceptado && anteriorVersionCondicionesAceptadas.Aceptado)
                    {
                        App.Usuario.CondicionesAceptadas = true;
                        App.Usuario.ExisteCambioCondiciones = true;
                    }
                    else if (!ultimaVersionCondicionesAceptadas.Aceptado && !anteriorVersionCondicionesAceptadas.Aceptado)
                    {
                        App.Usuario.CondicionesAceptadas = false;
                    }
                }

            }
        }

        /// <summary>
        /// Returns the value of the first claim of the given type. Returns an empty string when the
        /// claims are null, empty or contain no match.
        /// </summary>
        private string GetClaimValue(string type, IEnumerable<Claim> claims)
        {
            if (claims == null || !claims.Any())
            {
                return string.Empty;
            }

            var claim = claims.FirstOrDefault(c => c.Type == type);

            if (claim != null)
            {
                return claim.Value;
            }

            return string.Empty;
        }

        private TipoDeLogin MapTipoLogin(string loginType)
        {
            // Any code not listed, including an empty one from a missing claim, maps to
            // Particular.
            return loginType switch
            {
                "part" => TipoDeLogin.Particular,
                "nego" => TipoDeLogin.Negocio,
                "univ" => TipoDeLogin.Universal,
                "fam" => TipoDeLogin.Familias,
                "c6pn" => TipoDeLogin.ParticularSoloConsulta,
                _ => TipoDeLogin.Particular
            };
        }

        /// <summary>
        /// Called before every sign-in attempt. Only the notifications manager is reset.
        /// </summary>
        private void ResetStatefulManagers()
        {
            Mvx.IoCProvider.Resolve<INotificacionesManager>().Reset();
        }

        /// <summary>
        /// Outside FAKE the values come from the token claims. In FAKE a fixed mock identity is set
        /// instead.
        /// </summary>
        private async Task RellenarClaims(IEnumerable<Claim> claims)
        {
            if (ApiSettings.Entorno != "FAKE")
            {
                App.Usuario.CodigoUsuario = GetClaimValue("login", claims);
                App.Usuario.TipoUsuario = MapTipoLogin(GetClaimValue("login_type", claims));

                var accesosTemporales = GetClaimValue("v_iniciacion", claims);
                // True when the claim exists with a non-empty value. A missing claim yields an
                // empty string and therefore false.
                App.Usuario.AccesoModoIniciacion = accesosTemporales != string.Empty;
            }
            else
            {
                //Mock
                App.Usuario.CodigoUsuario = "123456";
                // These mock fields are the same ones that GetClaimsUsuario later fills from the
                // backend.
                App.Usuario.NIF = "12345678X";
                App.Usuario.NIP = "123456";
                App.Usuario.Clalf = "123456";
                App.Usuario.NICI = 12345678;
                App.Usuario.TipoUsuario = TipoDeLogin.Particular;
                App.Usuario.RvaOfuscado = "IRKOQ";
            }

        }
    }
}
