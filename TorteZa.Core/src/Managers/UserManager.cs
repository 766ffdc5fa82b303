using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.Helpers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using System.Threading.Tasks;
using Microsoft.Maui.Networking;
using Newtonsoft.Json;
using System;
using System.Linq;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.Managers;

/// <summary>
/// Manages the signed-in and remembered user: session start and renewal, logout, first-access
/// terms, password and signing-key changes or recovery, and post-login fraud checks. State is kept
/// in the static App.Usuario and App.RememberUser.
/// </summary>
public class UserManager : IUserManager
{
    private readonly IFileService _fileService;
    private readonly ICacheService _cacheService;
    private readonly IBuzonManager _buzonManager;
    private readonly IProductsManager _productsManager;    
    private readonly ISessionService _sessionService;
    private readonly IDocumentManager _documentManager;
    private readonly IPerfiladoManager _perfiladoManager;
    private readonly IWelremexService _welremexService;

    public UserManager(
        IFileService fileService,
        IProductsManager productsManager,
        IBuzonManager buzonManager,
        IPFMManager pFMManager, 
        IDocumentManager documentManager,
        IPerfiladoManager perfiladoManager)
    {
        // Cache, session and Welremex services are resolved from the MvvmCross container here
        // instead of being injected; the pFMManager argument is never stored.
        _cacheService = MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>();
        _fileService = fileService;
        _buzonManager = buzonManager;
        _productsManager = productsManager;
        _sessionService = MvvmCross.Mvx.IoCProvider.Resolve<ISessionService>();        
        _documentManager = documentManager;
        _perfiladoManager = perfiladoManager;
        _welremexService = MvvmCross.Mvx.IoCProvider.Resolve<IWelremexService>();
    }

    public void RememberUser(RememberUserModel user)
    {
        // The remembered user persists in "user_recordado.txt"; GetUser, ForgetUser and
        // UpdateRememberUser use the same file name, so it must stay in step across all four.
        _fileService.WriteTextFile("user_recordado.txt", user);
    }

    public void GetUser()
    {
        var rUser = _fileService.ReadTextFile<RememberUserModel>("user_recordado.txt");

        // Comprobamos si la cuenta es anterior a Septiembre 2023, y por tanto hay que migrarla de la clase anterior
        if(rUser is not null && rUser.TouchIdStatus == TouchIdSelectedAccess.NotMigration)
        {
            // Records saved before TouchIdStatus existed read back as NotMigration; the old
            // TouchID flag maps to TouchIdEnabled or NotEnabled and is written back so this runs
            // only once per record.
            rUser.TouchIdStatus = rUser.TouchID ? TouchIdSelectedAccess.TouchIdEnabled : TouchIdSelectedAccess.NotEnabled;
            UpdateRememberUser(rUser);
        }        

        // Set even when the file read returns null, which leaves no remembered user.
        App.RememberUser = rUser;
    }
    public void GetGeneralConfig()
    {
        App.GeneralConfig = _fileService.ReadTextFile<GeneralConfig>("general.txt");
    }

    /// <summary>
    /// With completeLogout false the backend calls are skipped, but the timers are still stopped
    /// and local user data is still cleared.
    /// </summary>
    public async Task LogOut(bool completeLogout = true)
    {
        if (completeLogout)
        {
            try
            {
                if (App.Usuario is not null)
                {
                    if (!string.IsNullOrEmpty(App.Usuario.Ticket))
                    {
                        // logout do backend 
                        var headerSecurity = new HeaderSecurity(App.Usuario);

                        await _cacheService.GetDataNoCache(async () =>
                        {
                            var result = await MvvmCross.Mvx.IoCProvider.Resolve<IUserService>().LogOut(headerSecurity);
                            return result;
                        });
                    }

                    // The identity and session logout needs both TokenIdentity and SessionToken; a
                    // ticket-only session ends after the backend call above.
                    if (!string.IsNullOrEmpty(App.Usuario?.TokenIdentity))
                    {
                        if (!string.IsNullOrEmpty(App.Usuario?.SessionToken))
                        {
                            _ = MvvmCross.Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.LOGOUT_OK).LogExceptions();
                            // Tokens are copied into locals before the fire-and-forget task
                            // because CleanUserData, called at the end of LogOut, sets App.Usuario
                            // to null while the task may still be running.
                            string tokenIdentidad = string.Copy(App.Usuario.TokenIdentity);
                            string authBearer = $"Bearer {tokenIdentidad}";
                            string tokenSesion = string.Copy(App.Usuario.SessionToken);
                            string cookies = App.Usuario.CookiesIdentity;
                            string jwt = App.Usuario.JwtIdentity;
                            // Not awaited, so LogOut returns without waiting for the remote
                            // logouts; every exception inside is swallowed.
                            Task.Run(async () =>
                            {
                                try
                                {
                                    if (!string.IsNullOrEmpty(tokenIdentidad) && !string.IsNullOrEmpty (tokenSesion))
                                    {
                                        await MvvmCross.Mvx.IoCProvider.Resolve<IJaltatixSessionService>().Logout(authBearer, tokenSesion);
                                    }
                                    if (!string.IsNullOrEmpty(tokenIdentidad))
                                    {
                                        await MvvmCross.Mvx.IoCProvider.Resolve<ILogoutService>().Logout(jwt, cookies);
                                        // Welremex session info is reset only after the identity
                                        // logout succeeds; ClearSessionInfo below runs whenever
                                        // neither logout call throws.
                                        _welremexService.SetSessionInfo(String.Empty, String.Empty, false);
                                    }
                                    
                                    //Welremex, clear any stored data for current session 
                                    _welremexService.ClearSessionInfo();
                                }
                                catch (JsonReaderException) { }                                
                                catch (Exception) { }
                            });
                        }
                    }
                }

            }
            catch (Exception) { }
        }

        // All refresh and inactivity timers are stopped before the user data is wiped, so no timer
        // fires against a null App.Usuario.
        _sessionService.StopTimerRefreshToken();
        _sessionService.StopTimerRefreshTokenPFM();
        _sessionService.StopTimerRefreshTokenJaltatixSession();
        _sessionService.StopTimerRefreshTokenIdentidad();
        _sessionService.StopTimerInactividadUsuario();
        CleanUserData();
    }

    /// <summary>
    /// Any exception stops the remaining steps and is swallowed. App.Usuario is cleared first, so
    /// it is null even if a later dispose call fails.
    /// </summary>
    public void CleanUserData()
    {
        try
        {
            App.Usuario = null;
            _buzonManager?.DisposeBuzon();
            _productsManager?.Dispose();
            _perfiladoManager.ClearPerfilado();
            _fileService?.DeletePrivateData();
            MvvmCross.Mvx.IoCProvider.Resolve<IDevicePushNotificationService>().SetExternalCode(null!);
        }
        catch (Exception) { }
    }
    public void ForgetUser()
    {
        // Borramos el touch id disponible
        if (App.RememberUser is not null && App.RememberUser.TouchIdStatus == TouchIdSelectedAccess.TouchIdEnabled)
        {
            // The stored fingerprint credential exists only when TouchIdEnabled, so it is deleted
            // only in that case.
            MvvmCross.Mvx.IoCProvider.Resolve<ISecureStorageService>().DeleteUser(App.RememberUser.UserName);
        }

        // Borramos el fichero del autenticado
        _fileService.DeleteFile("user_recordado.txt", false);
        App.RememberUser = null;        
    }

    public void UpdateRememberUser(RememberUserModel user)
    {
        _fileService.WriteTextFile("user_recordado.txt", user);
    }

    public async Task AceptarCondicionesPrimerAcceso()
    {
        // Read-only users accept the terms through the profile service; all other login types go
        // through the user service with the security header.
        if (App.Usuario!.TipoUsuario == TipoDeLogin.ParticularSoloConsulta)
        {
            await _cacheService.GetDataNoCacheJaltatix(async () =>
            {
                return await MvvmCross.Mvx.IoCProvider.Resolve<IPerfilService>().AceptarCondicionesSoloLectura(new AceptarCondicionesSoloLecturaRequest());

            });
        }
        else
        {
            //Cuando un usuario (por email, huella, tarjeta, SOAP o SMS) acepta las condiciones aceptadas y la tabla 
            //de CUENTAS_USUARIO_FICHEROS contiene alguna entrada con IDENTIFICADOR_ENTIDAD_BANCARIA igual 9 (TARJETA)
            //entonces, además de guardar esta información de aceptación en la tabla CUENTAS_USUARIO_FICHEROS, 
            //se actualizará el campo FECHA_CONDICIONES_ACEPTADAS en la tabla de CONTRATOS_USUARIO (esto no se verá afectado 
            //por si el usuario acepta por email, por el SMS, por despliegue de cuenta o por despliegue de tarjeta.
            //Antes se habían hecho unos cambios para que cuando se desplegaba una tarjeta por el proceso
            //"Miscelánea -> Tarjeta de crédito" o desde el área de tarjetas se actualizaba las siguientes tablas：
            //CUENTAS_USUARIO_FICHEROS, CONTRATOS_USUARIO y DESPLIEGUES_TARJETAS_CONTRATO.

            var headerSecurity = new HeaderSecurity(App.Usuario);

            var request = new UsuariosAceptarCondicionesRequest()
            {
                EsInicioSesionTarjeta = false // por versión de iOS
            };

            await _cacheService.GetDataNoCache(async () =>
            {
                return await MvvmCross.Mvx.IoCProvider.Resolve<IUserService>().AceptarCondicionesPrimerAcceso(request, headerSecurity);

            });
        }
    }

    public async Task CambiarPassword(UsuariosCambiarPasswordRequest request)
    {
        // The caller's request is mapped to the API request; HeaderSecurity is built but not
        // passed to this call.
        var apiRequest = new CambiarPasswordRequest
        {
            OldPassword = request.ClaveActual,
            NewPassword = request.ClaveNueva
        };

        var headerSecurity = new HeaderSecurity(App.Usuario);

        await _cacheService.GetDataNoCacheJaltatix(async () =>
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioService>().CambiarPassword(apiRequest);
        });
    }
    /// <summary>
    /// First step of access-password recovery, keyed by user code, card PIN and contract;
    /// RecuperarClaveAccesoFinalizar completes it with the SMS code.
    /// </summary>
    public async Task<IniciarRecuperarPasswordResponse> RecuperarClaveAccesoIniciar(string codigoUsuario, string pin, string contrato)
    {
        var request = new IniciarRecuperarPasswordRequest
        {
            Usuario = codigoUsuario,
            PinTarjeta = pin,
            Contrato = contrato
        };

        return await _cacheService.GetDataNoCacheJaltatix(async () =>
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioService>().IniciarRecuperarPassword(request);
        });
    }

    /// <summary>
    /// contrato may be null when the user has a single contract.
    /// </summary>
    public async Task<FinalizarRecuperarPasswordResponse> RecuperarClaveAccesoFinalizar(string codigoUsuario, string codigoSms, string nuevaClave, string? contrato = null)
    {
        var request = new FinalizarRecuperarPasswordRequest
        {
            Usuario = codigoUsuario,
            NewPassword = nuevaClave,
            Sms = codigoSms,
            Contrato = contrato
        };

        return await _cacheService.GetDataNoCacheJaltatix(async () =>
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioService>().FinalizarRecuperarPassword(request);
        });
    }

    public async Task<GetContratosRecuperarPasswordResponse> RecuperarClaveAccesoContratos(string codigoUsuario, string pin, DateTime? fechaNacimiento)
    {
        var request = new GetContratosRecuperarPasswordRequest()
        {
            Usuario = codigoUsuario,
            PinTarjeta = pin,
            FechaCumpleanios = fechaNacimiento,            
        };

        return await _cacheService.GetDataNoCacheJaltatix(async () =>
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioService>().GetContratosRecuperarPasswordV2(request);
        });
    }

    /// <summary>
    /// Starts signing-key recovery; the response gives the SCA process id needed by
    /// RecuperarFirmaValidarSMS.
    /// </summary>
    public async Task<IniciarOlvideClaveFirmaResponse> RecuperarFirmaSolicitarSMS()
    {
        var request = new IniciarOlvideClaveFirmaRequest();

        return await _cacheService.GetDataNoCacheJaltatix(async () =>
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioService>().IniciarOlvideClaveFirma(request);
        });
    }
    public async Task RecuperarFirmaValidarSMS(string codigoSms, string nuevaFirma, string idProcesoSca)
    {
        var request = new FinalizarOlvideClaveFirmaRequest()
        {
            ClaveSms = codigoSms,
            NuevaClaveFirma = nuevaFirma,
            IdProcesoSca = idProcesoSca
        };

        await _cacheService.GetDataNoCacheJaltatix(async () =>
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioService>().FinalizarOlvideClaveFirma(request);
        });
    }

    public async Task<string> DownloadEnlaceDocumento(string url)
    {
        var filePath = string.Empty;

        try
        {
            // The underlying error is dropped and any failure is reported as a
            // ConnTalvotixException with ConnStatus.ErrorFileDownload.
            filePath = await _documentManager.DownloadFile(url, "doc_aceptar.pdf");
        }
        catch (Exception exception)
        {
            var messsage = exception.Message;

            throw new ConnTalvotixException(ConnStatus.ErrorFileDownload);
        }

        return filePath;
    }

    /// <summary>
    /// Creates the session after identity login: stores the session token, starts its refresh
    /// timer, loads user info, family flags and feature config, and sets up Welremex. Failures are
    /// swallowed; callers detect them by an empty SessionToken.
    /// </summary>
    public async Task IniciarSesionJaltatix()
    {
        try
        {
            var sessionService = MvvmCross.Mvx.IoCProvider.Resolve<ISessionService>();
            var jaltatixSessionService = MvvmCross.Mvx.IoCProvider.Resolve<IJaltatixSessionService>();


            // Esto lo actualizo al mutuo (a pesar de que se haga a veces en alguna sitio donde se muestren sus términos
            // porque esta llamada a IniciarSesión le puede mostrar términos al usuario
            // Porque estamos en la pantalla de login raiz, expresamente para recargar estos datos.
            await MvvmCross.Mvx.IoCProvider.Resolve<IConfigManager>().GetUltimaVersionTerminos();

            // The session is created even when App.Usuario is null, but its token is then
            // discarded.
            var response = await jaltatixSessionService.Crear();

            if (App.Usuario is not null)
            {
                App.Usuario.SessionToken = response.TokenSesion;
                sessionService.StartTimerRefrescoSesionJaltatix(response.ExpiraEn);

                var responseInfoUsuario = await GetInfoUsuario();

                // Si viene como familia, solo actualizo el RememberUser si NO estaba ya marcado como familia.
                // Si ya estaba marcado no actualizo, a no ser que se quite el recordar.
                if (App.RememberUser is not null && App.RememberUser.IsFamilia == false &&
                    App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                {
                    App.RememberUser.IsFamilia = App.Usuario.TipoUsuario == TipoDeLogin.Familias;
                    UpdateRememberUser(App.RememberUser);
                }
                
                var esMenorFamilia = await MvvmCross.Mvx.IoCProvider.Resolve<IContratosFamiliaManager>().EsMenorFamilia();
                App.Usuario.EsMenorFamilia = esMenorFamilia;
                
                var funcionalidades = await MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetConfiguracion();
                // Welremex is enabled only if the WELREMEX feature is present and has Habilitada
                // set.
                var welremexHabilitado = funcionalidades.Funcionalidades.Any(f => f.TipoFuncionalidad == FuncionalidadEnum.WELREMEX && f.Habilitada);
                
                /*Only used for real call, not for demo, as welremex for demo has not been set up. */
                if (!ApiSettings.ModoDemoActivo)
                {
                    _welremexService.SetSessionInfo(response.TokenSesion, responseInfoUsuario.NiciOfuscadoRva, welremexHabilitado);
                }
            }
        }
        catch (Exception)
        {
            //Eliminamos datos del estado de autenticado
            try
            {
                if (App.Usuario is not null)
                {
                    // Tokens are blanked so the user is treated as unauthenticated and the refresh
                    // timers cannot renew them.
                    App.Usuario.TokenIdentity = string.Empty;
                    App.Usuario.RefreshTokenIdentity = string.Empty;
                    App.Usuario.SessionToken = string.Empty;

                    var sessionService = MvvmCross.Mvx.IoCProvider.Resolve<ISessionService>();
                    sessionService.StopTimerRefreshTokenJaltatixSession();
                    sessionService.StopTimerRefreshTokenIdentidad();
                }
                
                return;
            }
            catch
            {
                return;
            }
        }
    }

    public async Task PostLogin()
    {
        // The flag is set before the call, so the fraud check runs at most once per session even
        // if it throws.
        if (!App.Usuario.FraudePostloginRealizado)
        {
            App.Usuario.FraudePostloginRealizado = true;

            var usuarioService = MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioService>();
            var cacheService = MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>();
            string deviceId = MvvmCross.Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetDeviceId();
            string advertisingId = MvvmCross.Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetAdvertisingId();

            var request = new PostLoginRequest();
            // iOS sends the device and advertising ids; Android sends only the device id.
            if (App.IsiOS())
            {
                request.IosId = deviceId;
                request.IosAdvertisingId = advertisingId;
            }
            else
            {
                request.AndroidId = deviceId;                
            }

            var result = await cacheService.GetDataNoCacheJaltatix(async () =>
            {
                return await usuarioService.Postlogin(request);
            });
            App.Usuario.IdFraude = result.PostLoginId;
        }
    }

    public async Task PostLoginRechazo()
    {
        try
        {
            // Without a fraud id from PostLogin there is nothing to reject; any error is ignored.
            if (!string.IsNullOrWhiteSpace(App.Usuario?.IdFraude))
            {
                var usuarioService = MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioService>();
                await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(async () =>
                {
                    return await usuarioService.PostloginRechazo(new PostLoginRechazoRequest()
                        { PostLoginId = App.Usuario.IdFraude });
                });
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Este metodo es el que se utiliza para obtener toda la información del usuario.
    /// Lleva cache y devuelve el resultado del cache.
    /// </summary>
    /// <returns></returns>
    public async Task<GetUserInfoResponse?> GetInfoUsuario()
    {
        var usuarioService = MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioService>();

        // Cached in "infousuario.txt" for CACHE_SHORT, keyed by user code so different users do
        // not share it; App.Usuario must not be null.
        return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetData("infousuario.txt", Constants.CACHE_SHORT, async () =>
        {
            return await usuarioService.Info();
        }, App.Usuario.CodigoUsuario);
    }

    public async Task<CambiarClaveFirmaResponse> CambiarClaveFirma(string oldPassword, string newPassword)
    {
        var request = new CambiarClaveFirmaRequest()
        {
            OldPassword = oldPassword,
            NewPassword = newPassword
        };

        return await _cacheService.GetDataNoCacheJaltatix(async () =>
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioService>().CambiarClaveFirma(request);
        });
    }

}
