/*
 * Decides which mandatory screens follow the home summary: GDPR consent, device enrollment,
 * notification setup or restore, and direct sign-up. It also keeps push-notification device
 * registration in step with the remembered user, using a local file as a cache throttled to six
 * hours. Pending multi-signature operations are mapped into item view models that carry shared,
 * lazily cached commands for signing and details. State is shared through App.Usuario,
 * App.RememberUser, the notification file and the EnrolamientoBloquearSegundoIntento flag. Setting
 * FirmasPendientes re-evaluates whether the multiple-sign command can run.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using Usuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Managers.Notificaciones;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MimeTypes;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public partial class HomeResumenViewModel : BaseOperativesViewModel
    {
        /// <summary>
        /// GDPR runs first and its result is discarded. The caller only learns whether the
        /// device-enrollment welcome was navigated to, not whether the GDPR screen appeared.
        /// </summary>
        private async Task<bool> ComprobarNavegacionesObligatorias()
        {
            await MostrarConfiguracionGdprCuandoSeaRequerido();
            return await MostrarControlDeDispositivos();
        }

        /// <summary>
        /// Returns true only when a deeplink was pending and its processing finished without
        /// throwing. Any exception yields false, so callers treat false as "nothing consumed".
        /// </summary>
        public async Task<bool> ProcesarDeeplinkNotificacionesPendiente()
        {
            try
            {
                if (_notificationDeeplinkManager.DeeplinkPendiente())
                {
                    await _notificationDeeplinkManager.ProcesaDeeplinkPendiente(true);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs only for a remembered user outside the "FAKE" environment who is an operating
        /// private user and not a public office. Exactly one of three branches applies: first-time
        /// PFM setup shows the welcome flow when ValidaProcesoAlta agrees; a restore deferred on an
        /// earlier call is shown now; otherwise the server is asked whether a restore is needed.
        /// The result reports whether a navigation was started.
        /// </summary>
        private async Task<bool> MostrarConfiguracionNotificaciones()
        {
            bool navegacion = false;

            try
            {
                if(App.RememberUser != null 
                    && ApiSettings.Entorno != "FAKE"
                    && App.Usuario.EsUsuarioParticularConPermisosOperacion()
                    && !EsOficinaPublica
                    )
                {
                    if (_notificacionesManager.NecesitaPrimeraConfiguracionNotificacionesPfm())
                    {
                        if(await _notificacionesManager.ValidaProcesoAlta())
                        {
                            // The shown mark is recorded before awaiting the navigation. If the
                            // navigation throws, the catch returns false, but the mark already
                            // stands.
                            _notificacionesManager.SetConfiguracionNotificacionesMostrado();
                            await MostrarProcesoAltaNotificaciones();
                            navegacion = true;

                        }
                    }
                    else if(_notificacionesManager.RestaurarConfiguracionPendienteMostrar())
                    {
                        _notificacionesManager.SetConfiguracionNotificacionesMostrado();
                        // Clearing the deferred flag makes the pending restore appear only once.
                        _notificacionesManager.RestaurarConfiguracionPendienteMostrar(false);

                        await MostrarRestaurarNotificaciones();
                        navegacion = true;
                    }
                    else
                    {
                        // The restore screen opens only while the home summary is the current view
                        // model. Elsewhere the need is stored as pending, and the second branch
                        // above shows it on a later call from home.
                        bool restaurarConfiguracion = await _notificacionesManager.ValidaRestaurarConfiguracion();
                        
                        if(restaurarConfiguracion 
                            && App.CurrentViewModel == typeof(HomeResumenViewModel))
                        {
                            _notificacionesManager.SetConfiguracionNotificacionesMostrado();
                            _notificacionesManager.RestaurarConfiguracionPendienteMostrar(false);

                            await MostrarRestaurarNotificaciones();
                            navegacion = true;

                        }else if(restaurarConfiguracion && App.CurrentViewModel != typeof(HomeResumenViewModel))
                        {
                            // Leaves the shown mark untouched, so the later call that displays the
                            // restore is the one that records it.
                            _notificacionesManager.RestaurarConfiguracionPendienteMostrar(true);
                        }
                    }
                }
                
                // Awaiting Task.FromResult just yields navegacion. If a navigation threw before
                // the assignment, the catch returns the false value held until then.
                return await Task.FromResult(navegacion);
            }
            catch (Exception ex)
            {
                return await Task.FromResult(navegacion);
            }
        }
        /// <summary>
        /// Navigates only when the user is logged into PFM. Callers set navegacion to true either
        /// way, so a non-PFM user gets true without any screen.
        /// </summary>
        private async Task MostrarRestaurarNotificaciones()
        {
            if (App.Usuario.PfmLogado)
            {
                await _navigationService.Navigate<NotificacionesConfigurarRestaurarViewModel>(null);
            }
               
        }
        private async Task MostrarProcesoAltaNotificaciones()
        {
            await _navigationService.Navigate<NotificacionesConfigurarWelcomeViewModel>(null);
        }

        /// <summary>
        /// Thin delegation, kept so the home flow can call it alongside the other notification
        /// checks.
        /// </summary>
        private async Task ComprobarRegistroDispositivoNotificacionesMarketing()
        {
            await _notificacionesManager.ComprobarSuscripcionNotificacionesMarketing();
        }
        /// <summary>
        /// Consultation-only users are skipped entirely. With a remembered user, the device is
        /// registered; without one, it is deregistered. The file records the last outcome so
        /// repeated calls within six hours do nothing.
        /// </summary>
        private async Task ComprobarCambioUsuarioDispositivoNotificaciones()
        {
            if (App.Usuario.TipoUsuario != Usuario.TipoDeLogin.ParticularSoloConsulta)
            {
                INotificacionesManager notificacionesManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();

                var fileService = Mvx.IoCProvider.Resolve<IFileService>();

                if (App.RememberUser != null)
                {
                    // On the first run with a remembered user, registration happens only for PFM
                    // users. The record stores Suscrito as true without using the value
                    // RegistroDispositivo returns.
                    if (!fileService.Exists("notificaciones_habilitadas_dispositivo_v4.txt", false))
                    {
                        if (App.Usuario.PfmLogado)
                        {
                            await notificacionesManager.RegistroDispositivo();

                            fileService.WriteTextFile<NotificacionesConfiguracionLocalDispositivo>("notificaciones_habilitadas_dispositivo_v4.txt", new NotificacionesConfiguracionLocalDispositivo() { NICIRecordado = App.Usuario.NICI, Suscrito = true });
                        }

                    }
                    else
                    {
                        var fileContent = fileService.ReadTextFile<NotificacionesConfiguracionLocalDispositivo>("notificaciones_habilitadas_dispositivo_v4.txt");

                        // Skips the work when the stored user matches and is subscribed and the
                        // record is under six hours old. Example: stored CreationDate 10:00 gives
                        // 16:00, so at 15:59 the method returns and at 16:01 it registers again.
                        if (fileContent.NICIRecordado == App.Usuario.NICI && fileContent.Suscrito) //mismo usuario y ya suscrito
                        {
                            //Si se actualizó hace menos de 6 horas no hacemos nada.
                            if (fileContent.CreationDate.AddHours(6) > DateTime.Now)
                            {
                                return;
                            }
                        }

                        // Reached for a different user, an unsubscribed record or a stale record.
                        // The actual registration result is stored, so a failed subscription is
                        // retried on the next call.
                        if (App.Usuario.PfmLogado)
                        {
                            bool isSuscritoRegistro = await notificacionesManager.RegistroDispositivo();

                            fileService.WriteTextFile<NotificacionesConfiguracionLocalDispositivo>("notificaciones_habilitadas_dispositivo_v4.txt", new NotificacionesConfiguracionLocalDispositivo() { NICIRecordado = App.Usuario.NICI, Suscrito = isSuscritoRegistro });
                        }
                    }
                }
                else
                {
                    // No remembered user and no file yet: deregister once and write a
                    // default-constructed record.
                    if (!fileService.Exists("notificaciones_habilitadas_dispositivo_v4.txt", false))
                    {

                        await notificacionesManager.DesregistroDispositivo();

                        fileService.WriteTextFile<NotificacionesConfiguracionLocalDispositivo>("notificaciones_habilitadas_dispositivo_v4.txt", new NotificacionesConfiguracionLocalDispositivo());
                    }
                    else
                    {
                        var fileContent = fileService.ReadTextFile<NotificacionesConfiguracionLocalDispositivo>("notificaciones_habilitadas_dispositivo_v4.txt");

                        // A record that already looks deregistered (negative NICI or not
                        // subscribed) and is under six hours old causes a return. Anything else,
                        // such as a subscribed record left by a user who was forgotten since,
                        // triggers deregistration.
                        if (fileContent.NICIRecordado < 0 || !fileContent.Suscrito)
                        {
                            //Si se actualizó hace menos de 6 horas no hacemos nada.
                            if (fileContent.CreationDate.AddHours(6) > DateTime.Now)
                            {
                                return;
                            }
                        }

                        await notificacionesManager.DesregistroDispositivo();

                        fileService.WriteTextFile<NotificacionesConfiguracionLocalDispositivo>("notificaciones_habilitadas_dispositivo_v4.txt", new NotificacionesConfiguracionLocalDispositivo());
                    }
                }
            }
        }

        /// <summary>
        /// Applies to Particular, ParticularSoloConsulta and adult Familias users who have not
        /// answered GDPR. The null-conditional checks make every comparison false for a null user,
        /// so the dereference at the answered check is reached only with a user. Exceptions are
        /// swallowed and the method reports whether the screen was shown.
        /// </summary>
        private async Task<bool> MostrarConfiguracionGdprCuandoSeaRequerido()
        {
            var requerido = false;

            try
            {
                if (App.Usuario?.TipoUsuario == Usuario.TipoDeLogin.Particular ||
                    (App.Usuario?.TipoUsuario == Usuario.TipoDeLogin.Familias && !App.Usuario.EsMenorFamilia) ||
                    App.Usuario?.TipoUsuario == Usuario.TipoDeLogin.ParticularSoloConsulta)
                {
                    if (!App.Usuario.GDPRRespondido)
                    {
                        await _navigationService.Navigate<GdprWelcomeViewModel>(null);
                        // Marked answered only after the navigation call returns. From this
                        // method's side, the flag flips whatever was chosen on that screen.
                        App.Usuario.GDPRRespondido = true;
                        requerido = true;

                        _notificationDeeplinkManager.Reset();
                    }
                }
            }
            catch { }

            return requerido;
        }

        /// <summary>
        /// The sign-up button flag is set when onboarding data exists without a contract. The
        /// welcome navigation needs a contract, a positive CountShowBanner and AltaIBDMostrado not
        /// yet set. The two outcomes are therefore exclusive, and true is returned only after
        /// navigating.
        /// </summary>
        private async Task<bool> MostrarAltaTalvotixDirecto()
        { 
            MostrarBotonAltaIbdSoloConsultas = App.Usuario.Perfil.Configuracion.OnboardingIbd != null && !App.Usuario.Perfil.Configuracion.OnboardingIbd.TieneContratoIbd;

            if (App.Usuario.Perfil?.Configuracion.OnboardingIbd != null && 
                App.Usuario.Perfil.Configuracion.OnboardingIbd.TieneContratoIbd)
            {
                if (App.Usuario.Perfil?.Configuracion.OnboardingIbd.CountShowBanner > 0 &&
                    !App.Usuario.AltaIBDMostrado)
                {
                    // ProcessOrigin "dashboard" tags the flow as started from the home summary.
                    var arg = new BaseViewModelArgs()
                    {
                        Flat = new PropiedadesFlat()
                        {
                            ProcessOrigin = "dashboard",
                        }
                    };

                    await _navigationService.Navigate<AltaTalvotixDirectoWelcomeViewModel, BaseViewModelArgs>(arg, null);
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Returns false early for no user, FIDO disabled, a public-office environment, a user
        /// without operating permission or not remembered, a reached device limit, or a device
        /// already registered. Only then is the enrollment welcome considered.
        /// </summary>
        private async Task<bool> MostrarControlDeDispositivos()
        {
            
            if (App.Usuario == null)
            return false;
            var _configuracionManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
            if (!App.Usuario.Perfil.MostrarFido || _configuracionManager.GetEntornoOficinaPublica() )
                return false;
            if (App.Usuario.EsUsuarioParticularConPermisosOperacion() && App.RememberUser != null)
            {
                var _controlDispositivosManager = Mvx.IoCProvider.Resolve<IControlDispositivosManager>();

                var dispositivosRegistrados = (await _controlDispositivosManager.DispositivosRegistrados());
                int limite = await _controlDispositivosManager.GetLimiteDispositivos();
                // A null list skips the limit test. Example: limit 3 with 3 devices gives 3 >= 3,
                // so nothing is shown.
                if ((dispositivosRegistrados != null) && (dispositivosRegistrados.Count() >= limite))
                    return false;


                var esDispositivoRegistrado = await _controlDispositivosManager.EsDispositivoActualRegistrado();
                if (!esDispositivoRegistrado)
                {

                    if (EnrolamientoBloquearSegundoIntento == false)
                    {
                        var intentos = _controlDispositivosManager.GetContadorLoginsMes(App.Usuario.CodigoUsuario);
                        // The flag is set before the platform test. Even when the login counter is
                        // too high, this view model instance does not query the counter again.
                        EnrolamientoBloquearSegundoIntento = true;
                        // iOS allows counts 0 to 2 (< 3) and Android allows 0 to 4 (<= 4). A count
                        // of 3 therefore shows the screen on Android but not on iOS.
                        if ((App.IsiOS() && (intentos < 3)) ||
                            (App.IsAndroid() && (intentos <= 4)))
                        {

                            var arg = new GestionDispositivosAgregarDispositivoWelcomeViewModelArgs()
                            {
                                Flat = new PropiedadesFlat()
                                {
                                    ProcessOrigin = "dashboard",
                                }
                            };
                            await _navigationService.Navigate<GestionDispositivosAgregarDispositivoWelcomeViewModel, GestionDispositivosAgregarDispositivoWelcomeViewModelArgs>(arg, null);
                            // The counter rises and the shown mark is set only after the welcome
                            // navigation returns, so skipped cases do not consume an attempt.
                            _controlDispositivosManager.IncrementarContadorLogins(App.Usuario.CodigoUsuario);
                            _controlDispositivosManager.MarcarRegistroMostrado();
                            return true;
                        }

                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Only operations whose EsUsuarioPendienteFirma is exactly true are kept; null and false
        /// are dropped. The user filters and the currency list are fetched again for every kept
        /// item.
        /// </summary>
        private async Task<List<FirmasPendientesItemViewModel>> MappingMultifirmasPendientes(IEnumerable<OperacionPendienteDto> operaciones)
        {
            List<FirmasPendientesItemViewModel> result = new List<FirmasPendientesItemViewModel>();
            foreach (var item in operaciones)
            {
                if(item.EsUsuarioPendienteFirma == true)
                {
                    FirmasPendientesItemViewModel _firmaPendiente = new FirmasPendientesItemViewModel
                    {
                        IdOperacion = item.OperacionId,
                        FechaCreacion = item.FechaOperacion,
                        FechaCreacionStr = item.FechaOperacion.ToString("dd MMM").Replace(".", "").ToUpper(),
                        FechaCaducidad = item.FechaCaducidad,
                        TipoOperacion = item.TipoOperacion,
                        Ordenante = item.Ordenante,
                        Origen = item.ProductoOrigen,
                        Destino = item.ProductoDestino,
                        NombreBeneficiario = item.NombreBeneficiario,
                        Importe = item.Importe,
                        Moneda = item.Moneda,
                        NumCuenta = item.ProductoOrigen,
                        EsUsuarioPendienteFirma = item.EsUsuarioPendienteFirma,
                        MasInfoStr = GetLocalizedText("MasInfo"),
                        FirmarStr = GetLocalizedText("Firmar"),
                        FirmarIndividualCommand = FirmarIndividualCommand,
                        MasInfoCommand = MasInfoCommand,
                        HoraCaducidadBalloonStr = GetLocalizedText("HoraCaducidadBalloon"),
                    };
                    // The last four characters of the origin product fill the localized mask. An
                    // empty or null origin gives an empty string.
                    _firmaPendiente.NumCuentaOfuscado = !string.IsNullOrEmpty(item.ProductoOrigen) ? string.Format(GetLocalizedText("NumCuentaOfuscado"), item.ProductoOrigen.Substring(item.ProductoOrigen.Length -4)) : string.Empty;
                    int? dias;
                    IMultifirmaManager _multifirmaManager = Mvx.IoCProvider.Resolve<IMultifirmaManager>();

                    _firmaPendiente.Concepto = !string.IsNullOrEmpty(item.Concepto) ? item.Concepto : "-";

                    var fitrosUsuario = await _multifirmaManager.GetFiltrosUsuario();

                    if (fitrosUsuario != null)
                    {
                        // The break leaves only the innermost loop. Outer loops keep scanning, so
                        // a later match in another subtitle or title overwrites the earlier
                        // values.
                        foreach (var title in fitrosUsuario.Operaciones)
                        {
                            foreach (var subtitle in title.Subtitulos)
                            {
                                foreach (var tipoOperacion in subtitle.TiposOperacion)
                                {
                                    if (item.TipoOperacion == tipoOperacion.Tipo)
                                    {
                                        _firmaPendiente.Titulo = title.Titulo;
                                        _firmaPendiente.Subtitulo = subtitle.Subtitulo;
                                        _firmaPendiente.PermiteBorrar = tipoOperacion.PermiteBorrar;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (_firmaPendiente.FechaCaducidad.HasValue)
                    {
                        DateTime hoy = DateTime.Today;

                        // UTC and Unspecified values are converted to local time. ToLocalTime
                        // treats Unspecified as UTC, so the day comparison below uses local
                        // calendar dates.
                        if (_firmaPendiente.FechaCaducidad != null && _firmaPendiente.FechaCaducidad.HasValue && _firmaPendiente.FechaCaducidad.Value.Kind != DateTimeKind.Local)
                            {
                            var fecha = _firmaPendiente.FechaCaducidad.Value;

                            _firmaPendiente.FechaCaducidad = fecha.ToLocalTime();
                        }

                        // Only dates are compared, so time of day is ignored. Example: today 10
                        // Mar, expiry 12 Mar 08:00 gives 2 days and the "Vence" text with 2; 11
                        // Mar gives "Vence1". A past date gives a negative count and an empty
                        // string.
                        TimeSpan diferencia = _firmaPendiente.FechaCaducidad.Value.Date - hoy;
                        dias = diferencia.Days;
                        if (dias == 0)
                        {
                            _firmaPendiente.FechaCaducidadStr = GetLocalizedText("VenceHoy");
                        }
                        else
                            if (dias == 1)
                        {
                            _firmaPendiente.FechaCaducidadStr = GetLocalizedText("Vence1");
                        }
                        else
                            if (dias > 1)
                        {
                            _firmaPendiente.FechaCaducidadStr = string.Format(GetLocalizedText("Vence"), dias);
                        }
                        else
                        {
                            _firmaPendiente.FechaCaducidadStr = string.Empty;
                        }

                        // Whether the expiry is highlighted is decided by the manager per
                        // operation type, not by the day count above.
                        _firmaPendiente.EsFechaCaducidadRoja = _multifirmaManager.EsFechaCaducidadRoja( _firmaPendiente.TipoOperacion, _firmaPendiente.FechaCaducidad);
                    }
                    else
                    {
                        _firmaPendiente.FechaCaducidadStr = string.Empty;
                        _firmaPendiente.EsFechaCaducidadRoja = false;

                    }


                    // A positive amount normally shows the formatted amount and hides the account.
                    // Titles and subtitles matching these literal strings show the account number
                    // instead. A null or zero amount also shows the account.
                    if (item.Importe != null && item.Importe > 0)
                    {
                        
                        if(_firmaPendiente.Titulo == "Cheques y pagarés" || _firmaPendiente.Titulo == "Certificados" ||  _firmaPendiente.Titulo == "Confirming Proveedores" ||  _firmaPendiente.Subtitulo == "Anular recompra facturas")
                        {
                            _firmaPendiente.NumCuentaVisible = true;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(item.Moneda))
                            {
                                var monedas = await Mvx.IoCProvider.Resolve<IUtilsManager>().ObtenerMonedas();
                                if (monedas != null && monedas.Any())
                                {
                                    // The first currency whose CodigoIso equals the operation's
                                    // Moneda supplies its symbol. With no match or an empty list,
                                    // the code itself is used, e.g. "EUR" stays "EUR".
                                    _firmaPendiente.SimboloMoneda = monedas.Where(m => m.CodigoIso == item.Moneda).FirstOrDefault()?.Simbolo ?? _firmaPendiente.Moneda;
                                }
                                else
                                {
                                    _firmaPendiente.SimboloMoneda = _firmaPendiente.Moneda;
                                }
                                _firmaPendiente.ImporteAmount = new AmountViewModel(Convert.ToDouble(item.Importe), _firmaPendiente.SimboloMoneda);
                            }
                            else
                            {
                                _firmaPendiente.ImporteAmount = new AmountViewModel(Convert.ToDouble(item.Importe), _firmaPendiente.Moneda);
                            }

                            _firmaPendiente.NumCuentaVisible = false;
                            
                        }
                    }
                    else
                    {
                        _firmaPendiente.NumCuentaVisible = true;
                    }
                    
                    

                    result.Add(_firmaPendiente);

                }

            }

            return result;
        }

        /// <summary>
        /// Created on first access and cached in the backing field, so bindings always get the same
        /// command instance.
        /// </summary>
        public IMvxAsyncCommand ExpandirFirmasPendientesCommand
        {
            get
            {
                return _expandirFirmasPendientesCommand ??
                    (_expandirFirmasPendientesCommand = new MvxAsyncCommand(
                        async () => await ExecuteExpandirFirmasPendientesCommand(),
                        () => CanExecuteExpandirFirmasPendientesCommand()));
            }
        }
        private async Task ExecuteExpandirFirmasPendientesCommand()
        {
            try
            {
                // Toggling the bound property lets the view expand or collapse the list through
                // SetProperty notification.
                FirmasPendientesExpanded = !FirmasPendientesExpanded;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteExpandirFirmasPendientesCommand() => true;

        public bool FirmasPendientesExpanded
        {
            get { return firmasPendientesExpanded; }
            set { SetProperty(ref firmasPendientesExpanded, value); }
        }

        /// <summary>
        /// Raising CanExecuteChanged after assignment keeps the multiple-sign button in step with
        /// the new list, enabling it only when items exist.
        /// </summary>
        public List<FirmasPendientesItemViewModel> FirmasPendientes
        {
            get { return firmasPendientes; }
            set
            {
                SetProperty(ref firmasPendientes, value);
                FirmarMultipleCommand.RaiseCanExecuteChanged();

            }
        }
        public string FirmasPendientesStr
        {
            get { return firmasPendientesStr; }
            set { SetProperty(ref firmasPendientesStr, value); }
        }

        public bool NoDataFirmasPendientes
        {
            get => _noDataFirmasPendientes;
            set => SetProperty(ref _noDataFirmasPendientes, value);
        }

        public IMvxAsyncCommand FirmarMultipleCommand
        {
            get
            {

                return _firmarMultipleCommand ??
                    (_firmarMultipleCommand = new MvxAsyncCommand(
                        async () => await ExecuteFirmarMultipleCommand(),
                        () => CanExecuteFirmarMultipleCommand()));
            }
        }
        private async Task ExecuteFirmarMultipleCommand()
        {
            // Passes the current list reference rather than a copy.
            MultiFirmaMultipleViewModelArgs multiFirmaMultipleViewModelArgs = new MultiFirmaMultipleViewModelArgs()
            {
                OperacionesPendientesFirma = this.FirmasPendientes,
            };

            await _navigationService.Navigate<MultiFirmaMultipleViewModel, MultiFirmaMultipleViewModelArgs>(
                multiFirmaMultipleViewModelArgs);
        }
        /// <summary>
        /// Null or empty lists disable multiple signing.
        /// </summary>
        private bool CanExecuteFirmarMultipleCommand() => this.FirmasPendientes != null && this.FirmasPendientes.Any();

        public IMvxAsyncCommand ConsultarOperacionesPendientesFirmaCommand
        {
            get
            {

                return _consultarOperacionesPendientesFirmaCommand ??
                    (_consultarOperacionesPendientesFirmaCommand = new MvxAsyncCommand(
                        async () => await ExecuteConsultarOperacionesPendientesFirmaCommand()));
            }
        }
        private async Task ExecuteConsultarOperacionesPendientesFirmaCommand()
        {

            await _navigationService.Navigate<MultiFirmaOperacionesPendientesFirmaViewModel>(null);
        }

        /// <summary>
        /// Mapping assigns this cached instance to every item, so all rows share one command and
        /// pass themselves as the parameter.
        /// </summary>
        public IMvxAsyncCommand<FirmasPendientesItemViewModel> FirmarIndividualCommand
        {
            get
            {
                return _firmarIndividualCommand ??
                       (_firmarIndividualCommand = new MvxAsyncCommand<FirmasPendientesItemViewModel>(
                           async (FirmasPendientesItemViewModel _firmaPendiente) => await ExecuteFirmarIndividualCommand(_firmaPendiente),
                           (FirmasPendientesItemViewModel _firmaPendiente) => CanExecuteFirmarIndividualCommand(_firmaPendiente)));
            }
        }
        private async Task ExecuteFirmarIndividualCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {

            await Mvx.IoCProvider.Resolve<IMultifirmaManager>().NavigateToFirmaIndividual(_firmaPendiente);
        }

        /// <summary>
        /// A null parameter disables the command; any item is accepted otherwise.
        /// </summary>
        private bool CanExecuteFirmarIndividualCommand(FirmasPendientesItemViewModel _firmaPendiente) => _firmaPendiente != null;

        public IMvxAsyncCommand<FirmasPendientesItemViewModel> MasInfoCommand
        {
            get
            {

                return _masInfoCommand ??
                    (_masInfoCommand = new MvxAsyncCommand<FirmasPendientesItemViewModel>(
                        async (FirmasPendientesItemViewModel _firmaPendiente) => await ExecuteMasInfoCommand(_firmaPendiente),
                        (FirmasPendientesItemViewModel _firmaPendiente) => CanExecuteMasInfoCommand(_firmaPendiente)
                        ));
            }
        }
        private async Task ExecuteMasInfoCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            // The choice of target screen is left to the multi-signature manager.
            await Mvx.IoCProvider.Resolve<IMultifirmaManager>().NavigateToMasInfo(_firmaPendiente, false);
        }

        private bool CanExecuteMasInfoCommand(FirmasPendientesItemViewModel _firmaPendiente) => _firmaPendiente != null;

        public IMvxAsyncCommand NavegarAjustesUsuarioCommand
        {
            get
            {

                return _navegarAjustesUsuarioCommandCommand ??
                    (_navegarAjustesUsuarioCommandCommand = new MvxAsyncCommand(
                        async () => await ExecuteNavegarAjustesUsuarioCommand()));
            }
        }
        /// <summary>
        /// Navigation failures go to HandleTalvotixError instead of propagating to the command.
        /// </summary>
        private async Task ExecuteNavegarAjustesUsuarioCommand()
        {
            try
            {
                await _navigationService.Navigate<PerfilUsuarioViewModel>(null);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }


        /// <summary>
        /// Cached like the other commands. No can-execute predicate is given, and the tapped
        /// favourite account is passed through as the parameter.
        /// </summary>
        public IMvxAsyncCommand<ModuloHomeProductoFavoritoCuentaViewModel> NavegarProductoCuentaCommand
        {
            get
            {
                return _navegarProductoCuentaCommand ??
                    (_navegarProductoCuentaCommand = new MvxAsyncCommand<ModuloHomeProductoFavoritoCuentaViewModel>(
                        async (ModuloHomeProductoFavoritoCuentaViewModel producto) => await ExecuteNavegarProductoCuentaCommand(producto)));
            }
        }
    }
}
