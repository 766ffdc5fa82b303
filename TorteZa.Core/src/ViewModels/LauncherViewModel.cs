/*
 * Handles app start from an incoming deep link by turning a JSON navigation parameter into a
 * logged-in session. Initialize deserializes the payload. When the view appears, the payload's
 * hash is checked against its timestamp and the device security checks run before any login
 * starts. InitLogin builds App.Usuario from the payload, then runs a fixed chain of session,
 * claims, contract, terms, platform-login, fraud-session, profile and remembered-user steps. Each
 * step reads or overwrites the shared App.Usuario state left by the earlier ones. The flags those
 * steps set decide whether the user is routed to a terms screen, the Beltelin flow or the home
 * summary, and every failure path clears App.IsInitializeAppFromTalvoTixPay and shows an alert.
 */
using System.Text;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Gdpr;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The string parameter is the serialized deep-link payload, and the deserialized copy is kept
    /// in _deepLinkingModel for every later step.
    /// </summary>
    public class LauncherViewModel : BaseViewModel<string>
    {
        /// <summary>
        /// Stays null when the parameter is blank or does not deserialize, and ViewAppearing treats
        /// null as an unverifiable request. InitLogin and Navigate read it without a null check, so
        /// they depend on ViewAppearing having accepted the payload first.
        /// </summary>
        TalvotixDeeplinkingComunication _deepLinkingModel;
        private readonly Managers.IUserManager _userManager;
        private readonly JaltatixManagers.IBuzonManager _buzonManager;
        private readonly IFileService _fileService;
        /// <summary>
        /// Used only to verify the deep-link hash against its timestamp before any login work
        /// begins.
        /// </summary>
        private readonly IEncryptionService _encryptedService;

        public LauncherViewModel(Managers.IUserManager userManager, JaltatixManagers.IBuzonManager buzonManager, IFileService fileService, IEncryptionService encryptionService)
        {
            _userManager = userManager;
            _buzonManager = buzonManager;
            _fileService = fileService;
            _encryptedService = encryptionService;
        }

        public override void Prepare(string parameter)
        {
            base.Prepare(parameter);
        }

        /// <summary>
        /// The flag is raised before parsing so the rest of the app knows startup came through this
        /// launcher. Malformed JSON throws inside the try and is shown as an alert, which leaves
        /// _deepLinkingModel null so that ViewAppearing rejects the request.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                App.IsInitializeAppFromTalvoTixPay = true;
                if (!String.IsNullOrWhiteSpace(InputParameter))
                    _deepLinkingModel = JsonConvert.DeserializeObject<TalvotixDeeplinkingComunication>(InputParameter);

            }
            catch (Exception ex)
            {
                await _navigationService.ShowAlertDialogAsync(ex.Message, "");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The checks are ordered so a null model or an empty hash short-circuits before
        /// VerifyDeepLinkHash is called. Any of those three failures rejects the request before the
        /// device checks or login run.
        /// </summary>
        public async override void ViewAppearing()
        {
            base.ViewAppearing();
            if (_deepLinkingModel == null || String.IsNullOrEmpty(_deepLinkingModel.HashCode) ||
                                    !_encryptedService.VerifyDeepLinkHash(_deepLinkingModel.HashCode, _deepLinkingModel.TimeStamp))
            {
                await _navigationService.ShowAlertDialogAsync("No se ha podido comprobar el origen de esta solicitud", "Error");
                App.IsInitializeAppFromTalvoTixPay = false;
                // Android closes the launcher and then pushes the public home. Other platforms
                // replace the whole stack with the public home through the logout presenter hint.
                if (App.IsAndroid())
                {
                    await _navigationService.Close(this);
                    await _navigationService.Navigate<HomePublicV2ViewModel>();
                }
                else
                    await _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
                return;
            }

            // Login and push-notification setup happen only inside this block, so nothing is
            // logged in when the security service does not resolve to the expected interface.
            if (MvvmCross.Mvx.IoCProvider.Resolve<IDeviceSecurityCheckService>() is IDeviceSecurityCheckService deviceSecurityCheckService)
            {
                var configurationProblems = new List<string>();
                // PassSecurityChecks fills the list with one description per failed check. With
                // two problems, the alert shows the heading, a blank line, and two lines each
                // starting with "- ".
                if (!deviceSecurityCheckService.PassSecurityChecks(configurationProblems))
                {
                    var securityMessage = new StringBuilder("El dispositivo no cumple con las características necesarias de seguridad:");
                    securityMessage.AppendLine("");
                    foreach (var problem in configurationProblems)
                    {
                        securityMessage.AppendLine($"- {problem}");
                    }

                    await _navigationService.ShowAlertDialogAsync(securityMessage.ToString(), "Aviso");

                    App.IsInitializeAppFromTalvoTixPay = false;
                    _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
                    return;
                }
                // InitLogin catches its own exceptions, so notification setup still runs after a
                // failed login.
                await InitLogin();
                MvvmCross.Mvx.IoCProvider.Resolve<IDevicePushNotificationService>().InitializeNotificationService();
            }
        }

        /// <summary>
        /// Routes by the payload's View value. ResumenProductos goes to the home summary on iOS,
        /// and on other platforms the launcher is closed and the main view is opened.
        /// </summary>
        public async Task Navigate()
        {
            if (_deepLinkingModel.View == TalvotixDeepLinkingView.ResumenProductos)
            {
                if (App.IsiOS())
                {
                    await _navigationService.Navigate<Core.ViewModels.HomeResumenViewModel>();
                }
                else
                {
                    await _navigationService.Close(this);
                    await _navigationService.Navigate<Core.ViewModels.MainViewModel>();
                }

            }
            // This is a separate if, not an else branch, so it is still evaluated after the
            // ResumenProductos branch; it cannot match then because View holds a single value.
            if (_deepLinkingModel.View == TalvotixDeepLinkingView.OlvidarClaveFirma)
            {
                await _navigationService.Navigate<OlvidaClaveFirmaViewModel>();
            }
            else if (_deepLinkingModel.View == TalvotixDeepLinkingView.LoginFallido)
            {
                // Clears the startup flag before alerting and popping to the root, the same
                // handling that InitLogin uses for this view.
                App.IsInitializeAppFromTalvoTixPay = false;
                await _navigationService.ShowAlertDialogAsync("No se ha podido comprobar el origen de esta solicitud", "Error");
                _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(true));
            }
        }

        /// <summary>
        /// The order of steps matters. LoginSesiones needs the payload tokens already on
        /// App.Usuario, and GetClaimsUsuario sets the TipoUsuario that the terms, profile and
        /// remembered-user steps branch on. LoginSesiones and ObtenerContratos overwrite the
        /// payload's SessionToken and ContratoEnCurso. Any step that throws skips all the steps
        /// after it.
        /// </summary>
        async Task InitLogin()
        {
            bool bResult = false;

            try
            {
                _userManager.GetUser();
                _userManager.GetGeneralConfig();
                // Compares the stored remembered user with the payload user. A different user name
                // wipes user data and forgets the user. The same name keeps App.GeneralConfig's
                // remember setting, or false when that config is null. No stored file gives false.
                RememberUserModel rememberUser = _fileService.ReadTextFile<RememberUserModel>("user_recordado.txt");
                bool isRememberUserChecked = rememberUser != null;
                if (rememberUser != null)
                {
                    if (rememberUser.UserName != _deepLinkingModel.CodigoUsuario)
                    {
                        _userManager.CleanUserData();
                        _userManager.ForgetUser();
                        isRememberUserChecked = false;
                    }
                    else
                    {
                        isRememberUserChecked = App.GeneralConfig?.IsRememberUserChecked ?? false;

                    }
                }
                else
                    isRememberUserChecked = false;

                // App.Usuario is rebuilt from scratch from the payload, so no field from an
                // earlier session carries over.
                Models.Usuario usuario = new Models.Usuario();
                usuario.CodigoUsuario = _deepLinkingModel.CodigoUsuario;
                usuario.ContratoEnCurso = _deepLinkingModel.ContratoEnCurso;
                // FirmaMIFID is always "0" here. TipoUsuario starts as Particular and is replaced
                // by the value from user info when GetClaimsUsuario runs.
                usuario.FirmaMIFID = "0";
                usuario.Nombre = _deepLinkingModel.Nombre;
                usuario.Ticket = _deepLinkingModel.Ticket;
                usuario.SessionToken = _deepLinkingModel.SessionToken;
                usuario.TokenIdentity = _deepLinkingModel.TokenIdentity;
                usuario.TipoUsuario = TipoDeLogin.Particular;
                usuario.CookiesIdentity = _deepLinkingModel.CookiesIdentity;

                // general.txt is rewritten with a new GeneralConfig in which only
                // IsRememberUserChecked is set, so the decision made above is stored.
                _fileService.WriteTextFile<GeneralConfig>("general.txt", new GeneralConfig() { IsRememberUserChecked = isRememberUserChecked });
                App.Usuario = usuario;
                App.Usuario.TokenIdentity = _deepLinkingModel.TokenIdentity;
                App.Usuario.SessionToken = _deepLinkingModel.SessionToken;
                App.Usuario.CookiesIdentity = _deepLinkingModel.CookiesIdentity;
                // The user object must be assigned to App.Usuario before this call, because
                // LoginSesiones reads token expiry from App.Usuario and writes the new session
                // token back to it.
                await LoginSesiones();
                if (App.Usuario.Claims == null)
                {
                    await GetClaimsUsuario();
                }


                // Contracts are loaded before the terms check and the platform login, and they
                // replace the contract in progress taken from the payload.
                await ObtenerContratos();
                await CondicionesContrato(App.Usuario.TipoUsuario);
                await LoginPlataformaMulticanal();
                await SesionFraudeWelremex();
                await RellenarDatosUsuario();
                // Runs after RellenarDatosUsuario so the remembered user is built from the name,
                // type and NICI that the earlier steps filled in.
                RellenarRememberUser();
                await InicializarAdobeAnalyticsID();
                EnviaTrazasAcceso();

                // Even when every step succeeds, a payload whose view is LoginFallido shows an
                // alert and pops to the root, and the success routing is skipped.
                if(_deepLinkingModel.View == TalvotixDeepLinkingView.LoginFallido)
                {
                    App.IsInitializeAppFromTalvoTixPay = false;
                    await _navigationService.ShowAlertDialogAsync("No se ha podido comprobar el origen de esta solicitud", "Error");

                    _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(true));
                }
                else
                await OnIdentidadLoginSuccessTask();
            }
            catch (Exception ex)
            {
                // Any exception from the step chain clears the startup flag, shows the exception
                // message, and resets the stack to the public home.
                bResult = false;
                App.IsInitializeAppFromTalvoTixPay = false;
                await _navigationService.ShowAlertDialogAsync(ex.Message, "");
                await _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
            }
            finally
            {
                IsBusy = false;
            }
            if (!bResult)
            {
                _deepLinkingModel.View = TalvotixDeepLinkingView.LoginFallido;
            }
        }

        /// <summary>
        /// Starts the identity-token refresh timer from App.Usuario's expiry. It then creates the
        /// server session and starts the inactivity timer. If ISessionService does not resolve, no
        /// timer starts and no server session is created.
        /// </summary>
        private async Task LoginSesiones()
        {
            //Iniciamos la sesion de token de renovación, en este caso es el de identidad.
            if (MvvmCross.Mvx.IoCProvider.Resolve<ISessionService>() is ISessionService sessionService)
            {
                sessionService.StartTimerRefreshTokenIdentidad(App.Usuario.TokenIdentityExpireInSeconds);

                //Creamos la sesion de servidor.
                if (MvvmCross.Mvx.IoCProvider.Resolve<Services.IJaltatixSessionService>() is Services.IJaltatixSessionService jaltatixSessionService)
                {
                    var login = await jaltatixSessionService.Crear();
                    // The payload's session token is replaced by the token of the newly created
                    // server session, and the fraud-session step later passes this new token on.
                    App.Usuario.SessionToken = login.TokenSesion;
                    // The server-session refresh timer is driven by the expiry that the server
                    // returns, not by a fixed interval.
                    sessionService.StartTimerRefrescoSesionJaltatix(login.ExpiraEn);
                }

                //Iniciamos el contador de inactividad.
                sessionService.StartTimerInactividadUsuario();
            }
        }

        private async Task GetClaimsUsuario()
        {
            // CodigoUsuario and NIF both take the Login value.
            var userInfoResponse = await MvvmCross.Mvx.IoCProvider.Resolve<Managers.IUserManager>().GetInfoUsuario();
            App.Usuario.CodigoUsuario = userInfoResponse.Login;
            App.Usuario.NIF = userInfoResponse.Login;
            App.Usuario.NIP = userInfoResponse.Nip;
            // Spaces are stripped, so "AB 12" becomes "AB12".
            App.Usuario.Clalf = userInfoResponse.Clalf.Replace(" ", string.Empty);
            // Convert.ToInt32 throws on a non-numeric Nici, and that exception aborts InitLogin
            // through its catch block.
            App.Usuario.NICI = System.Convert.ToInt32(userInfoResponse.Nici);
            App.Usuario.TipoUsuario = userInfoResponse.TipoUsuario;
            App.Usuario.RvaOfuscado = userInfoResponse.NiciOfuscadoRva;
            // Reads App.RememberUser as it stands before RellenarRememberUser rebuilds it, so this
            // reflects the remembered user from before this login.
            App.Usuario.AccesoModoIniciacion = (App.RememberUser != null) && App.RememberUser.AccesoBeltelin;
        }

        private async Task ObtenerContratos()
        {
            var contratos = await MvvmCross.Mvx.IoCProvider.Resolve<IContratosService>().GetContratos();
            // Each contract's Valor is its number followed by OrdenTitularidad left-padded with
            // zeros to three digits. For example, number "12345" with order 7 gives "12345007".
            App.Usuario.Contratos = contratos.Contratos.Select(c => new Models.Contrato
            {
                Codigo = c.Numero,
                Nombre = c.Alias,
                Valor = $"{c.Numero}{c.OrdenTitularidad.ToString().PadLeft(3, '0')}"
            }).ToList();

            // Uses the contract flagged Seleccionado, and otherwise the first one in the list.
            // First throws on an empty list, and that exception aborts InitLogin.
            var contratoSeleccionado = contratos.Contratos.FirstOrDefault(c => c.Seleccionado);
            if (!(contratoSeleccionado is null))
            {
                App.Usuario.ContratoEnCurso = $"{contratoSeleccionado.Numero}{contratoSeleccionado.OrdenTitularidad.ToString().PadLeft(3, '0')}";
            }
            else
            {
                App.Usuario.ContratoEnCurso = $"{contratos.Contratos.First().Numero}{contratos.Contratos.First().OrdenTitularidad.ToString().PadLeft(3, '0')}";
            }
        }

        private async Task InicializarAdobeAnalyticsID()
        {
            await MvvmCross.Mvx.IoCProvider.Resolve<JaltatixManagers.IAdobeAnalyticsManager>().AsociarNiciToIdInvitado();
        }

        private async Task CondicionesContrato(TipoDeLogin tipoUsuario)
        {
            // Terms count as accepted by default, and only the checks below can clear that or flag
            // a change.
            App.Usuario.CondicionesAceptadas = true;
            if (tipoUsuario == TipoDeLogin.Familias)
            {
                var _condicionesUsoFamiliasManager = MvvmCross.Mvx.IoCProvider.Resolve<ICondicionesUsoFamiliaManager>();
                // For Familias and Negocio, the current terms version is fetched first, then
                // acceptance of that version and of the version before it is requested in
                // parallel.
                var condicionesVersion = await _condicionesUsoFamiliasManager.ObtenerContratosCondicionesFamilias(null);

                var ultimaVersionCondicionesAceptadasTask = _condicionesUsoFamiliasManager.ObtenerContratoCondicionesFamiliasAceptadas(condicionesVersion.Version);
                var anteriorVersionCondicionesAceptadasTask = _condicionesUsoFamiliasManager.ObtenerContratoCondicionesFamiliasAceptadas(condicionesVersion.Version - 1);

                await Task.WhenAll(ultimaVersionCondicionesAceptadasTask, anteriorVersionCondicionesAceptadasTask);

                var ultimaVersionCondicionesAceptadas = await ultimaVersionCondicionesAceptadasTask;
                var anteriorVersionCondicionesAceptadas = await anteriorVersionCondicionesAceptadasTask;

                // With current version 5: if 5 is not accepted but 4 is, the terms count as
                // accepted and a change is flagged. If neither is accepted, the terms count as not
                // accepted. If 5 is accepted, the defaults stay.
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
                if (tipoUsuario == TipoDeLogin.Negocio)
                {
                    var _condicionesUsoManager = MvvmCross.Mvx.IoCProvider.Resolve<ICondicionesUsoNegocioManager>();
                    var condicionesVersion = await _condicionesUsoManager.ObtenerContratosCondiciones(null);

                    var ultimaVersionCondicionesAceptadasTask = _condicionesUsoManager.ObtenerContratoCondicionesAceptadas(condicionesVersion.Version);
                    var anteriorVersionCondicionesAceptadasTask = _condicionesUsoManager.ObtenerContratoCondicionesAceptadas(condicionesVersion.Version - 1);

                    await Task.WhenAll(ultimaVersionCondicionesAceptadasTask, anteriorVersionCondicionesAceptadasTask);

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
                    // Every other user type uses the particulares terms manager and applies the
                    // same rule, comparing the current version with the one before it.
                    var _condicionesUsoManager = MvvmCross.Mvx.IoCProvider.Resolve<ICondicionesUsoParticularesManager>();
                    var condicionesVersion = await _condicionesUsoManager.ObtenerContratosCondiciones();

                    var anteriorVersionCondicionesAceptadasTask = _condicionesUsoManager.ObtenerContratoCondicionesAceptadas(condicionesVersion.Version);
                    var ultimaVersionCondicionesAceptadasTask = _condicionesUsoManager.ObtenerContratoCondicionesAceptadas(condicionesVersion.Version - 1);

                    await Task.WhenAll(anteriorVersionCondicionesAceptadasTask, ultimaVersionCondicionesAceptadasTask);

                    var ultimaVersionCondicionesAceptadas = await anteriorVersionCondicionesAceptadasTask;
                    var anteriorVersionCondicionesAceptadas = await ultimaVersionCondicionesAceptadasTask;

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

        private void RellenarRememberUser()
        {
            var configuracionManager = MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>();
            bool entornoOficina = configuracionManager.GetEntornoOficinaPublica();
            // Nothing is remembered or written when ApiSettings.Entorno is "FAKE" or when the
            // public-office environment is active.
            if (ApiSettings.Entorno != "FAKE" && !entornoOficina)
            {
                // The new remembered user defaults to TouchIdEnabled, and its type flags are
                // derived from TipoUsuario.
                App.RememberUser = new RememberUserModel()
                {
                    IsSoloConsultas = App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta,
                    IsEmpresa = App.Usuario.TipoUsuario == TipoDeLogin.Negocio,
                    IsFamilia = App.Usuario.TipoUsuario == TipoDeLogin.Familias,
                    UserName = App.Usuario.CodigoUsuario,
                    FullName = App.Usuario.NombreCompleto,
                    UserAvatar = App.Usuario.FotoBytes,
                    TouchIdStatus = TouchIdSelectedAccess.TouchIdEnabled,
                    NICI = App.Usuario.NICI
                };

                var fileService = MvvmCross.Mvx.IoCProvider.Resolve<IFileService>();
                var rememberUser = fileService.ReadTextFile<RememberUserModel>("user_recordado.txt");

                //Si el usuario es el mismo, mantenemmos la configuración de touchId y fondos.
                if (rememberUser != null && rememberUser.UserName == _deepLinkingModel.CodigoUsuario)
                {
                    App.RememberUser.TouchIdStatus = rememberUser.TouchIdStatus;
                    App.RememberUser.TouchID = rememberUser.TouchID;
                    App.RememberUser.AccesoBeltelin = rememberUser.AccesoBeltelin;
                    App.RememberUser.TieneCuentaDeFondos = rememberUser.TieneCuentaDeFondos;
                    App.RememberUser.TienePensiones = rememberUser.TienePensiones;
                    App.RememberUser.TienePlanesEmpleo = rememberUser.TienePlanesEmpleo;
                    App.RememberUser.TieneValoresContratados = rememberUser.TieneValoresContratados;
                }

                // Always overwrites user_recordado.txt with the rebuilt remembered user.
                fileService.WriteTextFile("user_recordado.txt", App.RememberUser);
            }
        }

        private async Task RellenarDatosUsuario()
        {
            var userManager = MvvmCross.Mvx.IoCProvider.Resolve<Managers.IUserManager>();
            var perfilUsusarioManager = MvvmCross.Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();
            var usuarioManager = MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioManager>();
            var contratosFamiliaManager = MvvmCross.Mvx.IoCProvider.Resolve<IContratosFamiliaManager>();

            // The three requests start together and are awaited together, so they overlap rather
            // than run one after another. The profile result is not read in this method.
            var datosUsuarioTask = usuarioManager.GetDatosUsuario();
            var ultimosAccesosTask = usuarioManager.GetUltimosAccesosUsuario();
            var perfilUsuarioTask = perfilUsusarioManager.ObtenerPerfil();

            ComprobarGdpr();

            await Task.WhenAll(datosUsuarioTask, ultimosAccesosTask, perfilUsuarioTask);

            var du = await datosUsuarioTask;
            var ua = await ultimosAccesosTask;

            App.Usuario.Nombre = du.DatosContacto.Nombre;
            App.Usuario.Apellidos = du.DatosContacto.Apellidos;
            App.Usuario.Telefono = du.DatosContacto.Telefono;
            App.Usuario.TieneTelefono = !String.IsNullOrEmpty(du.DatosContacto.Telefono);
            // Takes the latest access time. For example, accesses at 09:00 and 11:30 give 11:30.
            // An empty list falls back to DateTime.Now.
            App.Usuario.FechaUltimoAcceso = ua.Accesos.OrderBy(x => x.HoraAcceso).LastOrDefault()?.HoraAcceso ?? DateTime.Now;

            // EsMenorFamilia is requested only for the Familias type.
            if (App.Usuario.TipoUsuario == TipoDeLogin.Familias)
            {
                App.Usuario.EsMenorFamilia = await contratosFamiliaManager.EsMenorFamilia();
            }

        }


        private async Task ComprobarGdpr()
        {
            var _gdprManager = MvvmCross.Mvx.IoCProvider.Resolve<IGdprManager>();
            // Only Particular, ParticularSoloConsulta, and Familias users who are not minors are
            // checked. For every other type, GDPRRespondido is left unchanged.
            if (App.Usuario?.TipoUsuario == TipoDeLogin.Particular || (App.Usuario?.TipoUsuario == TipoDeLogin.Familias && !App.Usuario.EsMenorFamilia) || (App.Usuario?.TipoUsuario == TipoDeLogin.ParticularSoloConsulta))
            {
                var gdprFormulario = await _gdprManager.ObtenerFormulario();
                // The form counts as answered when the server reports no consent questions left to
                // show.
                App.Usuario.GDPRRespondido = !gdprFormulario.MostrarConsentimientos;
            }
        }

        private void EnviaTrazasAcceso()
        {
            if (App.Usuario != null)
            {
                // The "loginOK" action is tracked only when a user object exists.
                MvvmCross.Mvx.IoCProvider.Resolve<JaltatixManagers.IAdobeAnalyticsManager>().TrackAction("loginOK", null);
            }
        }


        /// <summary>
        /// Terms take priority. If the terms are not accepted, or a change was flagged, the user
        /// goes to a terms screen. Otherwise, remembered Beltelin access goes to the Beltelin flow,
        /// and everyone else goes to the home summary.
        /// </summary>
        async Task OnIdentidadLoginSuccessTask()
        {
            CargandoStr = GetLocalizedText("CargandoPerfil");

            if (!App.Usuario.CondicionesAceptadas || App.Usuario.ExisteCambioCondiciones)
            {
                if (App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                {
                    // Familias and Negocio users get an alert before the terms screen only when a
                    // new version replaced terms they had accepted. PrimeraVezAceptacion is true
                    // when no accepted version exists.
                    if (App.Usuario.ExisteCambioCondiciones)
                    {
                        await _navigationService.ShowAlertDialogAsync("Han cambiado las condiciones del contrato de Familias y debes revisarlas y aceptarlas");
                    }

                    var navigationParameters = new CondicionesUsoFamiliasViewModelArgs
                    {
                        PrimeraVezAceptacion = !App.Usuario.CondicionesAceptadas
                    };
                    await _navigationService.Navigate<CondicionesUsoFamiliasViewModel, CondicionesUsoFamiliasViewModelArgs>(navigationParameters);
                }
                else
                {
                    if (App.Usuario.TipoUsuario == TipoDeLogin.Negocio)
                    {
                        if (App.Usuario.ExisteCambioCondiciones)
                        {
                            await _navigationService.ShowAlertDialogAsync("Han cambiado las condiciones del contrato de Talvotix Directo Negocios y debes revisarlas y aceptarlas");
                        }

                        var navigationParameters = new CondicionesUsoNegocioViewModelArgs
                        {
                            PrimeraVezAceptacion = !App.Usuario.CondicionesAceptadas
                        };
                        await _navigationService.Navigate<CondicionesUsoNegocioViewModel, CondicionesUsoNegocioViewModelArgs>(navigationParameters);
                    }
                    else
                    {
                        // All other user types go to the first-access terms screen without any
                        // change alert.
                        var navigationParameters = new AceptarCondicionesPrimerAccesoViewModelArgs
                        {
                            PrimeraVezAceptacion = !App.Usuario.CondicionesAceptadas
                        };
                        await _navigationService.Navigate<AceptarCondicionesPrimerAccesoViewModel, AceptarCondicionesPrimerAccesoViewModelArgs>(navigationParameters);
                    }
                }

            }
            else if (App.Usuario.AccesoModoIniciacion)
            {
                await NavigateBeltelin();
            }
            else
            {
                if (App.IsAndroid())
                {
                    await _navigationService.Navigate<Core.ViewModels.HomeResumenViewModel>();

                }
                else if (App.IsiOS())
                {
                    await _navigationService.Navigate<Core.ViewModels.HomeResumenViewModel>();
                }
                // Waits three seconds after navigating to the home summary before the task
                // completes.
                await Task.Delay(3000);
            }

        }

        async Task NavigateBeltelin()
        {
            // The audit event is started without being awaited. Its exceptions go to
            // LogExceptions, so a failed audit call does not stop navigation.
            _ = TorteZa.Core.Services.TaskExtensions.LogExceptions(
                MvvmCross.Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.AccesoRecordado));
            var tutorialManager = MvvmCross.Mvx.IoCProvider.Resolve<ITutorialManager>();

            if (tutorialManager.MostrarBienvenidaBeltelin())
            {
                await _navigationService.Navigate<ViewModels.BeltelinPrimerosPasosViewModel>();
                // On iOS the launcher is removed from the stack after navigating, so going back
                // does not return to it.
                if (App.IsiOS())
                    _navigationService.ChangePresentation(new MvxRemovePresentationHint(this.GetType()));
            }
            else
            {
                // With the welcome tutorial skipped, Android opens the Beltelin main view and iOS
                // opens the Beltelin home summary.
                if (App.IsAndroid())
                {
                    await _navigationService.Navigate<ViewModels.BeltelinMainViewModel>();
                }
                else if (App.IsiOS())
                {
                    await _navigationService.Navigate<ViewModels.BeltelinHomeResumenViewModel>();
                    _navigationService.ChangePresentation(new MvxRemovePresentationHint(this.GetType()));
                }
            }
        }

        async Task LoginPlataformaMulticanal()
        {
            MapLoginResponse(await MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioService>().LoginPM());
            // The one-hour refresh interval matches the 3600 seconds that MapLoginResponse stores
            // as the platform token's expiry.
            MvvmCross.Mvx.IoCProvider.Resolve<ISessionService>().StartTimerRefreshToken(TimeSpan.FromHours(1));
        }

        private void MapLoginResponse(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.GetLoginPMResponse responseLoginPm)
        {
            // Overwrites the user code and ticket taken from the payload or from the claims step
            // with the values returned by the platform login.
            App.Usuario.CodigoUsuario = responseLoginPm.LoginPM;
            App.Usuario.Ticket = responseLoginPm.TicketPM;
            App.Usuario.TokenPMExpireInSeconds = 3600;
        }

        private async Task SesionFraudeWelremex()
        {
            // Skipped in demo mode. Otherwise it passes the session token from LoginSesiones and
            // the RvaOfuscado set by GetClaimsUsuario.
            if ((App.Usuario != null) && !ApiSettings.ModoDemoActivo)
            {
                MvvmCross.Mvx.IoCProvider.Resolve<IWelremexService>().SetSessionInfo(App.Usuario.SessionToken, App.Usuario.RvaOfuscado, true);
            }
        }
    }
}
