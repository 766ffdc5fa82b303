/*
 * Drives the home screen of the payments area: Initialize opens a backend session when
 * App.Usuario.PerfilBizum is null, decides from that profile whether the service is active, and
 * then may open one popup and load pending authorisations. Each popup is chosen from
 * InputParameter flags in a fixed order: BizumIdLogin first, then BizumIdRegistro, then
 * ComercioSuscripcion. A popup fills the shared fields nombreComercio, Inicial, TituloMensajePopUp
 * and DescripcionMensajePopUp, plus its own data, and the matching accept or reject command reads
 * those values. ResetPopUps clears both the flags and the visibility properties, so a popup is
 * never shown twice for the same arguments. The tracking helpers change the shared flat object
 * before it is passed to the next screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Duende.IdentityModel.OidcClient;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos;
using TorteZa.Core.Services;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.JaltatixManagers.BizumID;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Common;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Home view model for the payments area; its arguments come from BizumHomeViewModelArgs
    /// through InputParameter, which may be null when the screen is opened with no arguments, as
    /// the reject commands below do.
    /// </summary>
    public class BizumHomeViewModel : BaseReturnableWizardViewModel<BizumHomeViewModelArgs>
    {
        /// <summary>
        /// Tracking properties shared with every screen opened from here. The same instance is
        /// passed on in navigation arguments, and the tracking helpers also change it, so the next
        /// screen sees the ProductName and ProcessName set just before it opens.
        /// </summary>
        PropiedadesFlat flat;
        /// <summary>
        /// Header and return-behaviour overrides read by the base wizard class; this class only
        /// supplies the values.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar { get => false; }
        public override bool EliminarAspaCancelar { get => true; }
        public override bool UsarSoloFlechaAtras { get => true; }
        /// <summary>
        /// Optional callback, invoked by Initialize only on iOS, once BizumActivado has been set
        /// and before any popup logic runs, so a view can react to the final active state.
        /// </summary>
        public Action OnBizumActivadoLoaded { get; set; }

        public BizumHomeViewModel() { }

        /// <summary>
        /// Loads the screen: opens the session, sets BizumActivado, and if the service is active
        /// opens at most one popup and then refreshes pending authorisations. IsBusy stays true for
        /// the whole sequence and is cleared in finally, on success or failure.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                // The title is looked up by the property name, so the localisation key is "Title"
                // scoped to this view model.
                Title = GetLocalizedText(nameof(Title));

                // Uses the caller's tracking object when given, otherwise a new one whose
                // ProcessOrigin is "todas las operativas". After this line flat is never null, and
                // the helpers further down rely on that when they assign to it directly.
                flat = InputParameter?.Flat != null ? InputParameter.Flat : new PropiedadesFlat() { ProcessOrigin = "todas las operativas" };

                // Must finish before the next line, because BizumActivado is read from
                // App.Usuario.PerfilBizum, which this call is responsible for filling when it was
                // null.
                await IniciarSesionBizum();

                BizumActivado = App.Usuario.PerfilBizum.IsBizumActivado();
                if (App.IsiOS())
                {
                    OnBizumActivadoLoaded?.Invoke();
                }
                // Popups and the pending-authorisation check only run for an active profile. An
                // inactive user sees the screen with ActivarBizumCommand available and nothing
                // else loaded.
                if (BizumActivado)
                {
                    // The else-if chain means only one popup opens even if several flags are set;
                    // for example BizumIdLogin and ComercioSuscripcion both true shows only the
                    // login popup.
                    if (InputParameter != null && InputParameter.BizumIdLogin)
                    {
                        await MostrarPopUpBizumIdLogin();
                    }
                    else if (InputParameter != null && InputParameter.BizumIdRegistro)
                    {
                        await MostrarPopUpBizumIdRegistro();
                    }
                    else if (InputParameter != null && InputParameter.ComercioSuscripcion)
                    {
                        await MostrarPopUpComercioSuscripcion();
                    }
                    // Runs after any popup method has returned, and whichever popup branch was
                    // taken. This call is not awaited, so the screen continues while the pending
                    // count loads in the background.
                    ComprobarAutorizacionesPendientes();
                }
                // The audit event is recorded only when everything above succeeded. Any exception
                // jumps to a catch and skips it.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.CargarHomeBizum).LogExceptions();
            }
            catch (JaltatixBackendException ex)
            {
                ResetPopUps();
                // The only difference between the two calls is the boolean flag passed to
                // HandleTalvotixError, chosen by whether FriendlyMessage contains "0023". A null
                // or empty message takes the second branch.
                if (!string.IsNullOrEmpty(ex.FriendlyMessage) && ex.FriendlyMessage.Contains("0023"))
                {
                    await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                }
                else
                {
                    await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                }
            }
            catch (BackendException ex)
            {
                // Clearing the profile forces IniciarSesionBizum to repeat the full login on the
                // next Initialize, because that method only does work when PerfilBizum is null.
                App.Usuario.PerfilBizum = null;
                ResetPopUps();
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            catch (Exception ex)
            {
                // Same handling as BackendException for every other failure: the profile is
                // dropped, popups are hidden, and the error is reported with the flag set to true.
                App.Usuario.PerfilBizum = null;
                ResetPopUps();
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Opens a backend session only when no profile is cached. It makes two calls in order,
        /// InicioSesionCeca then ConsultarDatosUsuarioBizum, and throws a BackendException with
        /// Numero -7 as soon as either is rejected. The thrown exception is caught by Initialize,
        /// which then clears the profile.
        /// </summary>
        private async Task IniciarSesionBizum()
        {
            if (App.Usuario.PerfilBizum == null)
            {
                var _gestionUsuarioManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
                // The manager is resolved once here and used again for EnsureAlertasPushSuscritas
                // below. The second call resolves it again from the container.
                InicioSesionCecaResponse resp = await _gestionUsuarioManager.InicioSesionCeca();

                if (resp.Rejected)
                {
                    // The message is the backend's RejectedMessage only when CodigoError is set.
                    // Otherwise it is empty, and the next line then uses the localised "ErrorCeca"
                    // text, or "" if that lookup returns null.
                    var msg = string.IsNullOrEmpty(resp?.CodigoError) ? "" : $"{resp?.RejectedMessage ?? ""}";
                    throw new BackendException(new BackendResult() { Numero = -7, Descripcion = string.IsNullOrEmpty(msg) ? (GetLocalizedText("ErrorCeca") ?? "") : msg });
                }

                var usuarioBizum = await Mvx.IoCProvider.Resolve<IGestionUsuarioManager>().ConsultarDatosUsuarioBizum();

                // A null response counts the same as a rejected one here, unlike the first call,
                // which is only checked for Rejected.
                if (usuarioBizum == null || usuarioBizum.Rejected)
                {
                    var msg = string.IsNullOrEmpty(usuarioBizum?.CodigoError) ? "" : $"{usuarioBizum?.RejectedMessage ?? ""}";
                    throw new BackendException(new BackendResult() { Numero = -7, Descripcion = string.IsNullOrEmpty(msg) ? (GetLocalizedText("ErrorCeca") ?? "") : msg });
                }

                // Reached only after both calls succeeded. The call is not awaited, so the home
                // screen does not wait for it.
                _gestionUsuarioManager.EnsureAlertasPushSuscritas();
            }

        }

        /// <summary>
        /// Loads the authorisations that are waiting for the user and publishes their count. Both
        /// properties are set to null before the request, so an empty result, a null result or any
        /// failure leaves the counter hidden rather than showing an old value.
        /// </summary>
        private async Task ComprobarAutorizacionesPendientes()
        {
            try
            {
                // Setting this also raises CanExecuteChanged on SolicitudesPendientesCommand, so
                // the pending list cannot be opened while the data is being replaced.
                CargandoAutorizacionesPendientes = true;
                NumeroSolicitudesPendientes = null;
                AutorizacionesPendientes = null;
                var autorizaciones = await Mvx.IoCProvider.Resolve<IBizumComunManager>().ConsultarAutorizacionesPendientesBizum();

                // Count and list are set together, and only when there is at least one item. For
                // example, three results give NumeroSolicitudesPendientes = 3; zero results keep
                // it null, not 0.
                if (autorizaciones != null && autorizaciones.Any())
                {
                    NumeroSolicitudesPendientes = autorizaciones.Count();
                    AutorizacionesPendientes = autorizaciones;
                }
            }
            catch (Exception ex)
            {
                if (typeof(JaltatixBackendException) == ex.GetType() && ((JaltatixBackendException)ex).FriendlyMessage.Contains("7000"))
                {
                    NumeroSolicitudesPendientes = null;
                    AutorizacionesPendientes = null;
                }
            }
            finally
            {
                // Always re-enables SolicitudesPendientesCommand through the property setter,
                // whether the load succeeded or failed.
                CargandoAutorizacionesPendientes = false;
            }
        }

        /// <summary>
        /// Each command is created on first access and cached in its field, so bindings always get
        /// the same instance.
        /// </summary>
        IMvxAsyncCommand _configurarCommand;
        /// <summary>
        /// Opens the configuration screen with no arguments. Navigation errors are reported with
        /// the flag false and keep the user on the home screen.
        /// </summary>
        public IMvxAsyncCommand ConfigurarCommand => _configurarCommand ?? (_configurarCommand = new MvxAsyncCommand(async () => await ExecuteConfigurarCommand(), () => CanExecuteConfigurarCommand()));
        private async Task ExecuteConfigurarCommand()
        {
            try
            {
                await _navigationService.Navigate<BizumConfiguracionViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteConfigurarCommand() { return true; }

        IMvxAsyncCommand _EnviarDineroCommand;
        public IMvxAsyncCommand EnviarDineroCommand => _EnviarDineroCommand ?? (_EnviarDineroCommand = new MvxAsyncCommand(async () => await ExecuteEnviarDineroCommand(), () => CanExecuteEnviarDineroCommand()));
        /// <summary>
        /// Builds the arguments before updating flat. Because args holds the same flat instance,
        /// the tracking changes made on the next line still reach the send screen.
        /// </summary>
        private async Task ExecuteEnviarDineroCommand()
        {
            try
            {
                var args = new BizumEnviarViewModelArgs()
                {
                    Flat = flat
                };
                // Sets ProductName "bizum" and ProcessName "enviar bizum" on flat and sends a
                // tracking state before the navigation starts.
                BizumHomeEnviarFlat();
                await _navigationService.Navigate<BizumEnviarViewModel, BizumEnviarViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteEnviarDineroCommand() { return true; }

        IMvxAsyncCommand _SolicitarDineroCommand;
        public IMvxAsyncCommand SolicitarDineroCommand => _SolicitarDineroCommand ?? (_SolicitarDineroCommand = new MvxAsyncCommand(async () => await ExecuteSolicitarDineroCommand(), () => CanExecuteSolicitarDineroCommand()));
        /// <summary>
        /// Same pattern as the send command, but it tracks the request flow ("solicitar bizum") and
        /// opens BizumSolicitarViewModel.
        /// </summary>
        private async Task ExecuteSolicitarDineroCommand()
        {
            try
            {
                var args = new BizumSolicitarViewModelArgs()
                {
                    Flat = flat
                };
                BizumHomeSolicitarFlat();
                await _navigationService.Navigate<BizumSolicitarViewModel, BizumSolicitarViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteSolicitarDineroCommand() { return true; }

        IMvxAsyncCommand _UltimaActividadCommand;
        public IMvxAsyncCommand UltimaActividadCommand => _UltimaActividadCommand ?? (_UltimaActividadCommand = new MvxAsyncCommand(async () => await ExecuteUltimaActividadCommand(), () => CanExecuteUltimaActividadCommand()));
        /// <summary>
        /// Opens the recent-activity screen. No flat object is passed, so that screen gets no
        /// tracking context from here.
        /// </summary>
        private async Task ExecuteUltimaActividadCommand()
        {
            try
            {
                await _navigationService.Navigate<BizumUltimaActividadViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteUltimaActividadCommand() { return true; }

        IMvxAsyncCommand _SolicitudesPendientesCommand;
        public IMvxAsyncCommand SolicitudesPendientesCommand => _SolicitudesPendientesCommand ?? (_SolicitudesPendientesCommand = new MvxAsyncCommand(async () => await ExecuteSolicitudesPendientesCommand(), () => CanExecuteSolicitudesPendientesCommand()));
        /// <summary>
        /// Passes the list loaded by ComprobarAutorizacionesPendientes. It is null when there were
        /// no items, when loading failed, or when the profile was not active.
        /// </summary>
        private async Task ExecuteSolicitudesPendientesCommand()
        {
            try
            {
                var args = new BizumOperacionesBizumPendientesViewModelArgs()
                {
                    AutorizacionesPendientes = this.AutorizacionesPendientes,
                };

                await _navigationService.Navigate<BizumOperacionesBizumPendientesViewModel, BizumOperacionesBizumPendientesViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        /// <summary>
        /// This is the only command here with a real condition. It is disabled while
        /// CargandoAutorizacionesPendientes is true, so the list cannot be opened half-loaded.
        /// </summary>
        private bool CanExecuteSolicitudesPendientesCommand() { return !CargandoAutorizacionesPendientes; }

        /// <summary>
        /// Null means there is nothing to show. A number is set only when there is at least one
        /// pending authorisation.
        /// </summary>
        int? _NumeroSolicitudesPendientes = null;
        public int? NumeroSolicitudesPendientes
        {
            get => _NumeroSolicitudesPendientes;
            set => SetProperty(ref _NumeroSolicitudesPendientes, value);
        }

        /// <summary>
        /// Plain auto-property with no change notification. The view is notified through
        /// NumeroSolicitudesPendientes, which is set right after it, together with it.
        /// </summary>
        public List<BizumMovimientoViewModel> AutorizacionesPendientes { get; set; }

        IMvxAsyncCommand _EnviarDonativoCommand;
        public IMvxAsyncCommand EnviarDonativoCommand => _EnviarDonativoCommand ?? (_EnviarDonativoCommand = new MvxAsyncCommand(async () => await ExecuteEnviarDonativoCommand(), () => CanExecuteEnviarDonativoCommand()));
        /// <summary>
        /// The donation flow reuses BizumHomeEnviarFlat, so it is tracked with the same
        /// ProcessName, "enviar bizum", as an ordinary send.
        /// </summary>
        private async Task ExecuteEnviarDonativoCommand()
        {
            try
            {
                var args = new BizumEnviarOngViewModelArgs()
                {
                    Flat = flat
                };
                BizumHomeEnviarFlat();
                await _navigationService.Navigate<BizumEnviarOngViewModel, BizumEnviarOngViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteEnviarDonativoCommand() { return true; }

        IMvxAsyncCommand _QRBizumCommand;
        public IMvxAsyncCommand QRBizumCommand => _QRBizumCommand ?? (_QRBizumCommand = new MvxAsyncCommand(async () => await ExecuteQRBizumCommand(), () => CanExecuteQRBizumCommand()));
        /// <summary>
        /// Opens the QR code generation screen with empty arguments and no tracking object.
        /// </summary>
        private async Task ExecuteQRBizumCommand()
        {
            try
            {
                var args = new BizumQRGenerarCodigoViewModelArgs();
                await _navigationService.Navigate<BizumQRGenerarCodigoViewModel, BizumQRGenerarCodigoViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteQRBizumCommand() { return true; }

        /// <summary>
        /// Fetches consents in the Pendiente state from the past year (page 1, up to 50, ordered by
        /// FechaAlta) and looks for the one whose IdConsentimiento matches the arguments. If found,
        /// it builds the data-sharing list and shows the registration popup. If the list is empty
        /// or has no match, it opens the error screen. If the backend returned CodigoError, it
        /// shows an alert.
        /// </summary>
        private async Task MostrarPopUpBizumIdRegistro()
        {
            var requestDetalle = new ObtenerDetalleConsentimientoBizumIDRequest()
            {
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                MovilUsuario = App.Usuario.PerfilBizum.Movil,
                TipoOrdenacion = TipoOrdenacionBizumID.FechaAlta,
                Pagina = 1,
                Elementos = 50,
                FechaInicio = DateTime.Now.AddYears(-1),
                FechaFin = DateTime.Now,
                EstadosConsentimiento = new List<EstadoConsentimientoBizumID>() { EstadoConsentimientoBizumID.Pendiente }
            };
            // Only the first page of 50 is requested, so a matching consent beyond that page
            // counts as not found and leads to the error screen.
            var respDetalle = await Mvx.IoCProvider.Resolve<IBizumIdManager>().ObtenerDetalleConsentimientoBizumId(requestDetalle);
            // A null response passes this check because its CodigoError reads as null. The next
            // check then sends it to the error screen instead of the alert.
            if (string.IsNullOrEmpty(respDetalle?.CodigoError))
            {
                if (respDetalle != null && respDetalle.ConsentimientosComercios != null && respDetalle.ConsentimientosComercios.Any())
                {
                    // InputParameter?.IdConsentimiento is compared with ==, so a null id on both
                    // sides would also match.
                    var consentimiento = respDetalle.ConsentimientosComercios.FirstOrDefault(s => s.IdConsentimiento == InputParameter?.IdConsentimiento);

                    if (consentimiento != null)
                    {
                        // Stored for the accept and reject commands, which pass it on to the
                        // signature, rejection and error screens.
                        nombreComercio = consentimiento.NombreComercio;
                        // Takes the first character in upper case, for example "acme" gives "A".
                        Inicial = consentimiento.NombreComercio.Substring(0, 1).ToUpper();
                        // The localised templates are read by property name and get the shop name
                        // as argument {0}.
                        TituloMensajePopUp = string.Format(GetLocalizedText(nameof(TituloMensajePopUp)), consentimiento.NombreComercio);
                        DescripcionMensajePopUp = string.Format(GetLocalizedText(nameof(DescripcionMensajePopUp)), consentimiento.NombreComercio);
                        // Always holds eighteen entries: nine mandatory slots, then nine optional
                        // slots, in that order. Empty slots are still added here and are only
                        // removed by the filter at the end.
                        List<ConsentimientoItemViewModel> consentimientosCompartidos = new List<ConsentimientoItemViewModel>();
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoObligatorio1, consentimiento.ValorDatoObligatorio1));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoObligatorio2, consentimiento.ValorDatoObligatorio2));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoObligatorio3, consentimiento.ValorDatoObligatorio3));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoObligatorio4, consentimiento.ValorDatoObligatorio4));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoObligatorio5, consentimiento.ValorDatoObligatorio5));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoObligatorio6, consentimiento.ValorDatoObligatorio6));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoObligatorio7, consentimiento.ValorDatoObligatorio7));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoObligatorio8, consentimiento.ValorDatoObligatorio8));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoObligatorio9, consentimiento.ValorDatoObligatorio9));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoOpcional1, consentimiento.ValorDatoOpcional1));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoOpcional2, consentimiento.ValorDatoOpcional2));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoOpcional3, consentimiento.ValorDatoOpcional3));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoOpcional4, consentimiento.ValorDatoOpcional4));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoOpcional5, consentimiento.ValorDatoOpcional5));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoOpcional6, consentimiento.ValorDatoOpcional6));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoOpcional7, consentimiento.ValorDatoOpcional7));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoOpcional8, consentimiento.ValorDatoOpcional8));
                        consentimientosCompartidos.Add(ParseConsentimiento(consentimiento.TipoDatoOpcional9, consentimiento.ValorDatoOpcional9));

                        // Selects entries whose type is known but whose value the backend left
                        // empty; these must be filled from the user's own data. ID_TYPE and ALIAS
                        // rarely appear here, because ParseConsentimiento already fills them from
                        // the profile when the value is null.
                        var consentimientosSoloAValidar = consentimientosCompartidos.Where(c => string.IsNullOrEmpty(c.Valor) && !string.IsNullOrEmpty(c.NombreCeca)).ToList();

                        if (consentimientosSoloAValidar.Any())
                        {
                            var gestionUsuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                            GetDatosContactoExtendidosResponse dirResp = null;
                            GetDatosUsuarioResponse usuarioResp = null;
                            // Chooses which user data to fetch. With more than one pending entry
                            // and an ADDRESS among them, both requests run in parallel. With
                            // ADDRESS and nothing else pending, only the contact data is fetched.
                            // Without ADDRESS, only the user data is fetched.
                            if (consentimientosSoloAValidar.Count() > 1 && consentimientosSoloAValidar.Any(c => c.NombreCeca == "ADDRESS"))
                            {
                                var taskDatosUsuario = gestionUsuarioManager.GetDatosUsuario();
                                var taskDatosContacto = gestionUsuarioManager.GetDatosContacto();
                                // Both tasks are already finished after WhenAll, so the two awaits
                                // below only read their results. A failure in either one is thrown
                                // from WhenAll.
                                await Task.WhenAll(taskDatosUsuario, taskDatosContacto);

                                usuarioResp = await taskDatosUsuario;
                                dirResp = await taskDatosContacto;
                            }
                            else if (consentimientosSoloAValidar.Any(c => c.NombreCeca == "ADDRESS"))
                            {
                                dirResp = await gestionUsuarioManager.GetDatosContacto();
                            }
                            else
                            {
                                usuarioResp = await gestionUsuarioManager.GetDatosUsuario();
                            }
                            // For each entry that needs a value, the first entry in the full list
                            // with the same NombreCeca is updated. If the same type name appears
                            // twice, only that first entry receives the value.
                            foreach (var c in consentimientosSoloAValidar)
                            {
                                var con = consentimientosCompartidos.FirstOrDefault(con => con.NombreCeca == c.NombreCeca);
                                if (con != null)
                                {
                                    switch (c.NombreCeca.ToUpper())
                                    {
                                        case "NAME":
                                            // Joins first name and surnames with a space. If the
                                            // user data is missing, the result is a single space,
                                            // which is not empty and so survives the final filter.
                                            con.Valor = $"{usuarioResp?.DatosContacto?.Nombre} {usuarioResp?.DatosContacto?.Apellidos}";
                                            break;
                                        case "PHONE_NUM":
                                            con.Valor = usuarioResp?.DatosContacto?.Telefono;
                                            break;
                                        case "ID_NUM":
                                            con.Valor = usuarioResp?.DatosContacto?.Nif;
                                            break;
                                        case "ADDRESS":
                                            con.Valor = dirResp?.DatosContacto?.Direccion;
                                            break;
                                        case "BIRTH_DATE":
                                            // Formats the date as four-digit year, month and day
                                            // joined by hyphens. A missing birth date gives "",
                                            // which the final filter removes.
                                            con.Valor = usuarioResp?.DatosContacto?.FechaNacimiento != null ? ((DateTime)usuarioResp.DatosContacto.FechaNacimiento).ToString("yyyy-MM-dd") : "";
                                            break;
                                        case "GENDER":
                                            // Sexo.Hombre maps to "M". Any other value, including
                                            // missing user data, maps to "F".
                                            con.Valor = (usuarioResp?.DatosContacto?.Sexo == Sexo.Hombre) ? "M" : "F";
                                            break;
                                        case "EMAIL":
                                            con.Valor = usuarioResp?.DatosContacto?.Email;
                                            break;
                                        case "ID_TYPE":
                                            // ID_TYPE and ALIAS are read from the cached profile,
                                            // not from the fetched user data, so these two need
                                            // neither request.
                                            con.Valor = App.Usuario.PerfilBizum.TipoDocumento.ToString();
                                            break;
                                        case "ALIAS":
                                            con.Valor = App.Usuario.PerfilBizum.Nick;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }

                        // Publishes only entries that have both a type name and a value. For
                        // example, if five of the eighteen slots had a type and four of them ended
                        // with a value, the popup lists four items.
                        DatosCompartidosConsentimientos = consentimientosCompartidos.Where(c => !string.IsNullOrEmpty(c.NombreCeca) && !string.IsNullOrEmpty(c.Valor)).ToList();

                        // Shown only after DatosCompartidosConsentimientos is set, so the popup
                        // never opens with an empty or old list.
                        PopUpBizumIdRegistroVisible = true;
                    }
                    else
                    {
                        await _navigationService.Navigate<BizumIDInicioSesionErrorViewModel>();
                    }
                }
                else
                {
                    await _navigationService.Navigate<BizumIDInicioSesionErrorViewModel>();
                }
            }
            else
            {
                // Uses the backend's RejectedMessage when present, otherwise a fixed Spanish
                // fallback text. The popup is not shown in this case.
                var msg = !string.IsNullOrEmpty(respDetalle?.RejectedMessage) ? respDetalle.RejectedMessage : "No se ha podido realizar la operación";
                await NavigationServiceExtension.ShowAlertDialogAsync(_navigationService, msg, "", "Ok");
            }
        }

        /// <summary>
        /// Same flow as the registration popup, with two differences: it searches consents in the
        /// Aceptado state, and it builds ConsentimientosAceptadosDto items with the raw type and
        /// value instead of going through ParseConsentimiento. So a NAME value keeps the backend
        /// separator, and ID_TYPE and ALIAS with empty values are filled by the switch below, not
        /// by defaults.
        /// </summary>
        private async Task MostrarPopUpBizumIdLogin()
        {
            var requestDetalle = new ObtenerDetalleConsentimientoBizumIDRequest()
            {
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                MovilUsuario = App.Usuario.PerfilBizum.Movil,
                TipoOrdenacion = TipoOrdenacionBizumID.FechaAlta,
                Pagina = 1,
                Elementos = 50,
                FechaInicio = DateTime.Now.AddYears(-1),
                FechaFin = DateTime.Now,
                EstadosConsentimiento = new List<EstadoConsentimientoBizumID>() { EstadoConsentimientoBizumID.Aceptado }
            };
            var respDetalle = await Mvx.IoCProvider.Resolve<IBizumIdManager>().ObtenerDetalleConsentimientoBizumId(requestDetalle);
            if (string.IsNullOrEmpty(respDetalle?.CodigoError))
            {
                if (respDetalle != null && respDetalle.ConsentimientosComercios != null && respDetalle.ConsentimientosComercios.Any())
                {
                    var consentimiento = respDetalle.ConsentimientosComercios.FirstOrDefault(s => s.IdConsentimiento == InputParameter?.IdConsentimiento);

                    if (consentimiento != null)
                    {
                        nombreComercio = consentimiento.NombreComercio;
                        Inicial = consentimiento.NombreComercio.Substring(0, 1).ToUpper();
                        TituloMensajePopUp = string.Format(GetLocalizedText(nameof(TituloMensajePopUp)), consentimiento.NombreComercio);
                        DescripcionMensajePopUp = string.Format(GetLocalizedText(nameof(DescripcionMensajePopUp)), consentimiento.NombreComercio);
                        List<ConsentimientosAceptadosDto> consentimientosCompartidos = new List<ConsentimientosAceptadosDto>();
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoObligatorio1, ValorDato = consentimiento.ValorDatoObligatorio1 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoObligatorio2, ValorDato = consentimiento.ValorDatoObligatorio2 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoObligatorio3, ValorDato = consentimiento.ValorDatoObligatorio3 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoObligatorio4, ValorDato = consentimiento.ValorDatoObligatorio4 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoObligatorio5, ValorDato = consentimiento.ValorDatoObligatorio5 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoObligatorio6, ValorDato = consentimiento.ValorDatoObligatorio6 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoObligatorio7, ValorDato = consentimiento.ValorDatoObligatorio7 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoObligatorio8, ValorDato = consentimiento.ValorDatoObligatorio8 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoObligatorio9, ValorDato = consentimiento.ValorDatoObligatorio9 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoOpcional1, ValorDato = consentimiento.ValorDatoOpcional1 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoOpcional2, ValorDato = consentimiento.ValorDatoOpcional2 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoOpcional3, ValorDato = consentimiento.ValorDatoOpcional3 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoOpcional4, ValorDato = consentimiento.ValorDatoOpcional4 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoOpcional5, ValorDato = consentimiento.ValorDatoOpcional5 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoOpcional6, ValorDato = consentimiento.ValorDatoOpcional6 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoOpcional7, ValorDato = consentimiento.ValorDatoOpcional7 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoOpcional8, ValorDato = consentimiento.ValorDatoOpcional8 });
                        consentimientosCompartidos.Add(new ConsentimientosAceptadosDto() { TipoDato = consentimiento.TipoDatoOpcional9, ValorDato = consentimiento.ValorDatoOpcional9 });

                        // Here the type itself decides whether an entry needs a value. Every slot
                        // with a TipoDato and an empty ValorDato is filled from user or profile
                        // data.
                        var consentimientosSoloAValidar = consentimientosCompartidos.Where(c => string.IsNullOrEmpty(c.ValorDato) && !string.IsNullOrEmpty(c.TipoDato)).ToList();

                        if (consentimientosSoloAValidar.Any())
                        {
                            var gestionUsuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                            GetDatosContactoExtendidosResponse dirResp = null;
                            GetDatosUsuarioResponse usuarioResp = null;
                            // The same fetch choice as in the registration popup: both requests in
                            // parallel, contact data only, or user data only, depending on whether
                            // ADDRESS is among the entries to fill.
                            if (consentimientosSoloAValidar.Count() > 1 && consentimientosSoloAValidar.Any(c => c.TipoDato == "ADDRESS"))
                            {
                                var taskDatosUsuario = gestionUsuarioManager.GetDatosUsuario();
                                var taskDatosContacto = gestionUsuarioManager.GetDatosContacto();
                                await Task.WhenAll(taskDatosUsuario, taskDatosContacto);

                                usuarioResp = await taskDatosUsuario;
                                dirResp = await taskDatosContacto;
                            }
                            else if (consentimientosSoloAValidar.Any(c => c.TipoDato == "ADDRESS"))
                            {
                                dirResp = await gestionUsuarioManager.GetDatosContacto();
                            }
                            else
                            {
                                usuarioResp = await gestionUsuarioManager.GetDatosUsuario();
                            }
                            foreach (var c in consentimientosSoloAValidar)
                            {
                                // Finds the first DTO in the full list with the same TipoDato and
                                // updates it, so with a repeated type only that first one is
                                // filled.
                                var con = consentimientosCompartidos.FirstOrDefault(con => con.TipoDato == c.TipoDato);
                                if (con != null)
                                {
                                    switch (c.TipoDato.ToUpper())
                                    {
                                        case "NAME":
                                            con.ValorDato = $"{usuarioResp?.DatosContacto?.Nombre} {usuarioResp?.DatosContacto?.Apellidos}";
                                            break;
                                        case "PHONE_NUM":
                                            con.ValorDato = usuarioResp?.DatosContacto?.Telefono;
                                            break;
                                        case "ID_NUM":
                                            con.ValorDato = usuarioResp?.DatosContacto?.Nif;
                                            break;
                                        case "ADDRESS":
                                            con.ValorDato = dirResp?.DatosContacto?.Direccion;
                                            break;
                                        case "BIRTH_DATE":
                                            con.ValorDato = usuarioResp?.DatosContacto?.FechaNacimiento != null ? ((DateTime)usuarioResp.DatosContacto.FechaNacimiento).ToString("yyyy-MM-dd") : "";
                                            break;
                                        case "GENDER":
                                            con.ValorDato = (usuarioResp?.DatosContacto?.Sexo == Sexo.Hombre) ? "M" : "F";
                                            break;
                                        case "EMAIL":
                                            con.ValorDato = usuarioResp?.DatosContacto?.Email;
                                            break;
                                        case "ID_TYPE":
                                            con.ValorDato = App.Usuario.PerfilBizum.TipoDocumento.ToString();
                                            break;
                                        case "ALIAS":
                                            con.ValorDato = App.Usuario.PerfilBizum.Nick;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }

                        // Stored in a private field with no change notification. The popup does
                        // not bind to this list; it is only passed to the signature screen by
                        // AceptarInicioSesionCommand.
                        this.datosCompartidos = consentimientosCompartidos.Where(i => !string.IsNullOrEmpty(i.TipoDato) && !string.IsNullOrEmpty(i.ValorDato)).ToList();
                        PopUpBizumIdLoginVisible = true;
                    }
                    else
                    {
                        await _navigationService.Navigate<BizumIDInicioSesionErrorViewModel>();
                    }
                }
                else
                {
                    await _navigationService.Navigate<BizumIDInicioSesionErrorViewModel>();
                }
            }
            else
            {
                var msg = !string.IsNullOrEmpty(respDetalle?.RejectedMessage) ? respDetalle.RejectedMessage : "No se ha podido realizar la operación";
                await NavigationServiceExtension.ShowAlertDialogAsync(_navigationService, msg, "", "Ok");
            }
        }

        /// <summary>
        /// Maps a backend type code to an item with a Spanish display label. The match ignores case
        /// because of ToUpper, but the item keeps the original casing of the type. An unknown or
        /// null type uses the type itself as its label.
        /// </summary>
        private ConsentimientoItemViewModel ParseConsentimiento(string tipoConsentimiento, string valorConsentimiento)
        {
            switch (tipoConsentimiento?.ToUpper())
            {
                case "NAME":
                    // The backend separates name parts with "#$", so "ANA#$GARCIA" is shown as
                    // "ANA GARCIA". A null value stays null, so it is filled later from user data.
                    return new ConsentimientoItemViewModel(tipoConsentimiento, "Nombre", valorConsentimiento?.Replace("#$", " "));
                case "PHONE_NUM":
                    return new ConsentimientoItemViewModel(tipoConsentimiento, "Móvil", valorConsentimiento);
                case "ID_TYPE":
                    // A null value is replaced by the profile's document type, so this entry does
                    // not need the user-data lookup in the popup methods.
                    valorConsentimiento = valorConsentimiento ?? App.Usuario.PerfilBizum.TipoDocumento.ToString();
                    return new ConsentimientoItemViewModel(tipoConsentimiento, "Tipo identificación", valorConsentimiento);
                case "ID_NUM":
                    return new ConsentimientoItemViewModel(tipoConsentimiento, "Número identificación", valorConsentimiento);
                case "ALIAS":
                    // A null value is replaced by the profile's Nick, for the same reason as
                    // ID_TYPE.
                    valorConsentimiento = valorConsentimiento ?? App.Usuario.PerfilBizum.Nick;
                    return new ConsentimientoItemViewModel(tipoConsentimiento, "Alias", valorConsentimiento);
                case "EMAIL":
                    return new ConsentimientoItemViewModel(tipoConsentimiento, "Email", valorConsentimiento);
                case "ADDRESS":
                    return new ConsentimientoItemViewModel(tipoConsentimiento, "Dirección", valorConsentimiento);
                case "BIRTH_DATE":
                    return new ConsentimientoItemViewModel(tipoConsentimiento, "Fecha de nacimiento", valorConsentimiento);
                case "GENDER":
                    return new ConsentimientoItemViewModel(tipoConsentimiento, "Género", valorConsentimiento);
                default:
                    return new ConsentimientoItemViewModel(tipoConsentimiento, tipoConsentimiento, valorConsentimiento);
            }
        }

        /// <summary>
        /// Bound list shown in the registration popup, and later passed as DatosCompartidos to the
        /// registration signature screen.
        /// </summary>
        List<ConsentimientoItemViewModel> _DatosCompartidosConsentimientos = null;
        public List<ConsentimientoItemViewModel> DatosCompartidosConsentimientos
        {
            get => _DatosCompartidosConsentimientos;
            set => SetProperty(ref _DatosCompartidosConsentimientos, value);
        }

        /// <summary>
        /// True only while the registration popup is open. ResetPopUps sets it to false together
        /// with the other two popup flags.
        /// </summary>
        bool _PopUpBizumIdRegistroVisible = false;
        public bool PopUpBizumIdRegistroVisible
        {
            get => _PopUpBizumIdRegistroVisible;
            set => SetProperty(ref _PopUpBizumIdRegistroVisible, value);
        }

        IMvxAsyncCommand _AceptarRegistroCommand;
        public IMvxAsyncCommand AceptarRegistroCommand => _AceptarRegistroCommand ?? (_AceptarRegistroCommand = new MvxAsyncCommand(async () => await ExecuteAceptarRegistroCommand(), () => CanExecuteAceptarRegistroCommand()));
        /// <summary>
        /// Accepting does not call the backend here. It hides the popup, clears the input flags,
        /// and hands the ids, the shared data and the shop name to the signature screen. If
        /// navigation fails, the error is reported and the registration error screen is opened
        /// instead.
        /// </summary>
        private async Task ExecuteAceptarRegistroCommand()
        {
            try
            {
                IsBusy = true;
                // Called before navigating, so the popup and its input flag are already cleared if
                // this view model loads again.
                ResetPopUps();
                var args = new BizumIDRegistroFirmaViewModelArgs()
                {
                    IdConexion = InputParameter.IdConexion,
                    IdConsentimiento = InputParameter.IdConsentimiento,
                    DatosCompartidos = DatosCompartidosConsentimientos,
                    NombreComercio = nombreComercio
                };
                await _navigationService.Navigate<BizumIDRegistroFirmaViewModel, BizumIDRegistroFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                await _navigationService.Navigate<BizumIDRegistroErrorViewModel, BizumIDRegistroErrorViewModelArgs>(new BizumIDRegistroErrorViewModelArgs() { NombreComercio = nombreComercio });
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteAceptarRegistroCommand() { return true; }

        IMvxAsyncCommand _RechazarRegistroCommand;
        public IMvxAsyncCommand RechazarRegistroCommand => _RechazarRegistroCommand ?? (_RechazarRegistroCommand = new MvxAsyncCommand(async () => await ExecuteRechazarRegistroCommand(), () => CanExecuteRechazarRegistroCommand()));
        /// <summary>
        /// Rejecting calls DenegarConsentimientoBizumID first and opens the rejection screen only
        /// after that call succeeds. On any failure, a fresh home screen is opened with no
        /// arguments; its InputParameter is null, so it shows no popup.
        /// </summary>
        private async Task ExecuteRechazarRegistroCommand()
        {
            try
            {
                IsBusy = true;
                ResetPopUps();
                var manager = Mvx.IoCProvider.Resolve<IBizumIdManager>();
                var req = new DenegarConsentimientoBizumIDRequest { IdConexion = InputParameter?.IdConexion, IdConsentimiento = InputParameter?.IdConsentimiento, SessionId = App.Usuario.PerfilBizum.CecaSesionId };
                await manager.DenegarConsentimientoBizumID(req);
                await _navigationService.Navigate<BizumIDRegistroRechazoViewModel, BizumIDRegistroRechazoViewModelArgs>(new BizumIDRegistroRechazoViewModelArgs() { NombreComercio = nombreComercio });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                await _navigationService.Navigate<BizumHomeViewModel>();
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteRechazarRegistroCommand() { return true; }

        /// <summary>
        /// Shop name of the popup currently on screen. It is set by whichever popup method ran last
        /// and is read by all accept and reject commands for the registration and login flows.
        /// </summary>
        string nombreComercio;
        List<ConsentimientosAceptadosDto> datosCompartidos;

        /// <summary>
        /// True only while the login consent popup is open.
        /// </summary>
        bool _PopUpBizumIdLoginVisible = false;
        public bool PopUpBizumIdLoginVisible
        {
            get => _PopUpBizumIdLoginVisible;
            set => SetProperty(ref _PopUpBizumIdLoginVisible, value);
        }

        IMvxAsyncCommand _AceptarInicioSesionCommand;
        public IMvxAsyncCommand AceptarInicioSesionCommand => _AceptarInicioSesionCommand ?? (_AceptarInicioSesionCommand = new MvxAsyncCommand(async () => await ExecuteAceptarInicioSesionCommand(), () => CanExecuteAceptarInicioSesionCommand()));
        /// <summary>
        /// Mirrors the registration accept command. It passes the private datosCompartidos list
        /// built by MostrarPopUpBizumIdLogin to the login signature screen. On failure it opens the
        /// login error screen with the shop name.
        /// </summary>
        private async Task ExecuteAceptarInicioSesionCommand()
        {
            try
            {
                IsBusy = true;
                ResetPopUps();
                var args = new BizumIDInicioSesionFirmaViewModelArgs()
                {
                    IdConexion = InputParameter.IdConexion,
                    IdConsentimiento = InputParameter.IdConsentimiento,
                    DatosCompartidos = datosCompartidos,
                    NombreComercio = nombreComercio
                };
                await _navigationService.Navigate<BizumIDInicioSesionFirmaViewModel, BizumIDInicioSesionFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                await _navigationService.Navigate<BizumIDInicioSesionErrorViewModel, BizumIDInicioSesionErrorViewModelArgs>(new BizumIDInicioSesionErrorViewModelArgs() { NombreComercio = nombreComercio });
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteAceptarInicioSesionCommand() { return true; }

        IMvxAsyncCommand _RechazarInicioSesionCommand;
        public IMvxAsyncCommand RechazarInicioSesionCommand => _RechazarInicioSesionCommand ?? (_RechazarInicioSesionCommand = new MvxAsyncCommand(async () => await ExecuteRechazarInicioSesionCommand(), () => CanExecuteRechazarInicioSesionCommand()));
        /// <summary>
        /// Mirrors the registration reject command: deny the consent, then open the login rejection
        /// screen. On failure it falls back to a new home screen with no arguments.
        /// </summary>
        private async Task ExecuteRechazarInicioSesionCommand()
        {
            try
            {
                IsBusy = true;
                ResetPopUps();
                var manager = Mvx.IoCProvider.Resolve<IBizumIdManager>();
                var req = new DenegarConsentimientoBizumIDRequest { IdConexion = InputParameter?.IdConexion, IdConsentimiento = InputParameter?.IdConsentimiento, SessionId = App.Usuario.PerfilBizum.CecaSesionId };
                await manager.DenegarConsentimientoBizumID(req);
                await _navigationService.Navigate<BizumIDInicioSesionRechazoViewModel, BizumIDInicioSesionRechazoViewModelArgs>(new BizumIDInicioSesionRechazoViewModelArgs() { NombreComercio = nombreComercio });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                await _navigationService.Navigate<BizumHomeViewModel>();
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteRechazarInicioSesionCommand() { return true; }

        /// <summary>
        /// Queries accepted direct-debit subscription operations and looks for the one whose
        /// IdOperacionCeca equals InputParameter.IdTransaccion. If found, it fills Suscripcion and
        /// the popup texts and shows the popup. If there is no match, or the list is empty with no
        /// error code, it returns to the root view. If the list is empty and there is an error
        /// code, it shows an alert.
        /// </summary>
        private async Task MostrarPopUpComercioSuscripcion()
        {
            var manager = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();

            var request = new ConsultarPagoSuscripcionCobrosDirectosRequest()
            {
                SessionIdCeca = App.Usuario.PerfilBizum.CecaSesionId,
                MovilUsuario = App.Usuario.PerfilBizum.Movil,
                Estados = new List<EstadosOperacionesBizum>() { EstadosOperacionesBizum.Aceptada }
            };

            var response = await manager.ConsultarPagoSuscripcionCobrosDirectos(request);

            if (response?.OperacionesPagoSuscripcion != null && response.OperacionesPagoSuscripcion.Any())
            {
                // Only the first match is used. A missing IdTransaccion is compared as null.
                var operacion = response.OperacionesPagoSuscripcion.FirstOrDefault(s => s.IdOperacionCeca == InputParameter?.IdTransaccion);

                if (operacion != null)
                {
                    var subscripcion = new SuscipcionCobroDirectoItemViewModel()
                    {
                        IdOperacionCecaPadre = operacion.IdOperacionCecaPadre,
                        IdOperacionCeca = operacion.IdOperacionCeca,
                        Nombre = operacion.NombreComercio,
                        Inicial = operacion.NombreComercio.Substring(0, 1).ToUpper(),
                        FechaInicio = operacion.FechaAlta,
                    };
                    Suscripcion = subscripcion;
                    // These two popup texts use their own localisation keys, not the property
                    // names used by the BizumID popups, but they are stored in the same shared
                    // properties.
                    TituloMensajePopUp = string.Format(GetLocalizedText("TituloMensajePopUpComercioSuscripcion"), subscripcion.Nombre);
                    DescripcionMensajePopUp = string.Format(GetLocalizedText("DescripcionMensajePopUpComercioSuscripcion"), subscripcion.Nombre);
                    Inicial = subscripcion.Inicial;
                    PopUpComercioSuscripcionVisible = true;
                }
                else
                {
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
                }
            }
            else if (!string.IsNullOrEmpty(response.CodigoError))
            {
                await NavigationServiceExtension.ShowAlertDialogAsync(_navigationService, !string.IsNullOrEmpty(response.RejectedMessage) ? response.RejectedMessage : "No se ha podido realizar la operación", "", "Ok");
            }
            else
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
            }
        }

        IMvxAsyncCommand _AceptarPagoCommand;
        public IMvxAsyncCommand AceptarPagoCommand => _AceptarPagoCommand ?? (_AceptarPagoCommand = new MvxAsyncCommand(async () => await ExecuteAceptarPagoCommand(), () => CanExecuteAceptarPagoCommand()));
        /// <summary>
        /// Clears the popup state and opens the signature screen for accepting the payment, with
        /// the transaction id and the subscription built by MostrarPopUpComercioSuscripcion. On
        /// failure the user is sent back to the root view.
        /// </summary>
        private async Task ExecuteAceptarPagoCommand()
        {
            try
            {
                IsBusy = true;
                ResetPopUps();
                var args = new GestionSuscripcionAceptarPagoFirmaViewModelArgs()
                {
                    IdTransaccion = InputParameter?.IdTransaccion,
                    Suscripcion = Suscripcion
                };
                await _navigationService.Navigate<GestionSuscripcionAceptarPagoFirmaViewModel, GestionSuscripcionAceptarPagoFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteAceptarPagoCommand() { return true; }

        IMvxAsyncCommand _RechazarPagoCommand;
        public IMvxAsyncCommand RechazarPagoCommand => _RechazarPagoCommand ?? (_RechazarPagoCommand = new MvxAsyncCommand(async () => await ExecuteRechazarPagoCommand(), () => CanExecuteRechazarPagoCommand()));
        /// <summary>
        /// Like accepting the payment, but only Suscripcion is passed. On failure the user stays on
        /// the home screen instead of returning to the root view.
        /// </summary>
        private async Task ExecuteRechazarPagoCommand()
        {
            try
            {
                IsBusy = true;
                ResetPopUps();
                var args = new GestionSuscripcionRechazarPagoFirmaViewModelArgs()
                {
                    Suscripcion = Suscripcion
                };
                await _navigationService.Navigate<GestionSuscripcionRechazarPagoFirmaViewModel, GestionSuscripcionRechazarPagoFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteRechazarPagoCommand() { return true; }

        /// <summary>
        /// The subscription shown in the popup. It is set only by MostrarPopUpComercioSuscripcion
        /// and read by both payment commands.
        /// </summary>
        SuscipcionCobroDirectoItemViewModel _Suscripcion;
        public SuscipcionCobroDirectoItemViewModel Suscripcion
        {
            get => _Suscripcion;
            set => SetProperty(ref _Suscripcion, value);
        }

        bool _PopUpComercioSuscripcionVisible = false;
        public bool PopUpComercioSuscripcionVisible
        {
            get => _PopUpComercioSuscripcionVisible;
            set => SetProperty(ref _PopUpComercioSuscripcionVisible, value);
        }

        /// <summary>
        /// Initial letter shown in the popup header. All three popups write it, so it always
        /// belongs to the popup that opened last.
        /// </summary>
        string _Inicial;
        public string Inicial
        {
            get => _Inicial;
            set => SetProperty(ref _Inicial, value);
        }

        string _TituloMensajePopUp;
        public string TituloMensajePopUp
        {
            get => _TituloMensajePopUp;
            set => SetProperty(ref _TituloMensajePopUp, value);
        }
        string _DescripcionMensajePopUp;
        public string DescripcionMensajePopUp
        {
            get => _DescripcionMensajePopUp;
            set => SetProperty(ref _DescripcionMensajePopUp, value);
        }

        /// <summary>
        /// Loading flag for the pending-authorisation request. Its setter also refreshes
        /// SolicitudesPendientesCommand, which depends on it.
        /// </summary>
        bool _cargandoAutorizacionesPendientes;
        public bool CargandoAutorizacionesPendientes
        {
            get => _cargandoAutorizacionesPendientes;
            set
            {
                // The setter calls RaiseCanExecuteChanged even when the value did not change. That
                // is harmless: the command simply checks its condition again.
                SetProperty(ref _cargandoAutorizacionesPendientes, value);
                SolicitudesPendientesCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _VolverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand()));
        /// <summary>
        /// Only closes whatever popup is open and clears its input flags. No navigation happens
        /// here.
        /// </summary>
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                IsBusy = true;
                ResetPopUps();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteVolverAInicioCommand() { return true; }

        /// <summary>
        /// Clears the three popup flags on InputParameter and hides all three popups. With the
        /// flags cleared, a later Initialize on the same arguments opens no popup again. It is safe
        /// to call when InputParameter is null; then only the visibility properties change.
        /// </summary>
        public void ResetPopUps()
        {
            if (InputParameter != null)
            {
                InputParameter.BizumIdRegistro = InputParameter.ComercioSuscripcion = InputParameter.BizumIdLogin = false;
            }
            PopUpBizumIdRegistroVisible = PopUpComercioSuscripcionVisible = PopUpBizumIdLoginVisible = false;
        }

        /// <summary>
        /// This screen returns no data layer here. Its tracking is sent through TrackState by the
        /// helper methods below when the user starts a flow.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Marks flat as a send flow, then sends a tracking state built from flat's current values
        /// plus fixed section and product labels. It must run before navigation so the next screen
        /// gets the updated flat.
        /// </summary>
        void BizumHomeEnviarFlat()
        {
            flat.ProductName = "bizum";
            flat.ProcessName = "enviar bizum";
            TrackState(new DataLayerBuilder()
                                    .WithSubsections("cuentas", "operaciones bizum", "home")
                                    .WithProductName(flat?.ProductName)
                                    .WithProductArea("particulares")
                                    .WithProductCode(flat?.ProductCode)
                                    .WithProductType("cuentas")
                                    .WithProcessType("operativa cliente")
                                    .WithProcessName(flat?.ProcessName)
                                    .WithProcessOrigin(flat?.ProcessOrigin)
                                    .WithTransactionID(flat?.TransactionId)
                                    .Build());

        }

        /// <summary>
        /// Marks flat as a request flow and sends the tracking state. Its builder call passes fewer
        /// fields than the send variant.
        /// </summary>
        void BizumHomeSolicitarFlat()
        {
            flat.ProductName = "bizum";
            flat.ProcessName = "solicitar bizum";
            TrackState(new DataLayerBuilder()
                                    .WithSubsections("cuentas", "operaciones bizum", "home")
                                    .WithProductName(flat?.ProductName)
                                    .WithProductType("cuentas")
                                    .WithProductArea("particulares")
                                    .WithProductCode(flat?.ProductCode)
                                    .WithTransactionID(flat?.TransactionId)
                                    .WithProcessType("operativa cliente")
                                    .WithProcessOrigin(flat?.ProcessOrigin)
                                    .Build());

        }

        /// <summary>
        /// Read once from the profile in Initialize. It controls whether the popups and the
        /// pending-authorisation load run at all.
        /// </summary>
        bool _BizumActivado = false;
        public bool BizumActivado
        {
            get => _BizumActivado;
            set => SetProperty(ref _BizumActivado, value);
        }

        IMvxAsyncCommand _ActivarBizumCommand;
        public IMvxAsyncCommand ActivarBizumCommand => _ActivarBizumCommand ?? (_ActivarBizumCommand = new MvxAsyncCommand(async () => await ExecuteActivarBizumCommand(), () => CanExecuteActivarBizumCommand()));
        /// <summary>
        /// Offered to users whose profile is not active. It tracks the "pending activation" state
        /// and opens the sign-up screen with the shared flat object.
        /// </summary>
        private async Task ExecuteActivarBizumCommand()
        {
            try
            {
                var args = new BizumAltaViewModelArgs()
                {
                    Flat = flat
                };
                PendienteActivarFlat();
                await _navigationService.Navigate<BizumAltaViewModel, BizumAltaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteActivarBizumCommand() { return true; }

        IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand()));
        /// <summary>
        /// Returns to the app's root view. Back navigation uses this same command, so the back
        /// arrow and this action behave the same way.
        /// </summary>
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteIrAInicioCommand() { return true; }

        /// <summary>
        /// Overrides back navigation so that going back from this screen always leaves through
        /// IrAInicioCommand, never to the previous screen in the stack.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }

        /// <summary>
        /// Sets only ProductName and sends the sign-up tracking state. ProcessName keeps whatever
        /// value an earlier helper set on the shared flat object.
        /// </summary>
        void PendienteActivarFlat()
        {
            flat.ProductName = "bizum";

            TrackState(new DataLayerBuilder()
                                    .WithSubsections("cuentas", "operaciones bizum", "alta bizum pendiente de activar")
                                    .WithProductName(flat?.ProductName)
                                    .WithProductType("cuentas")
                                    .WithProductArea("particulares")
                                    .WithProductCode(flat?.ProductCode)
                                    .WithTransactionID(flat?.TransactionId)
                                    .WithProcessType("operativa cliente")
                                    .WithProcessOrigin(flat?.ProcessOrigin)
                                    .Build());

        }
    }
}
