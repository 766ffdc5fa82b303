/*
 * Turns an incoming deep link from a push notification or shortcut into a navigation.
 * CrearTransaccionDeeplink validates the URI and stores a single pending transaction, and
 * ProcesaDeeplinkPendiente later consumes it. That stored transaction is the only shared state:
 * its target starts as the view model named by the URI path and may be replaced by the action
 * found in the JSON payload. Logged-in users go to the target screen or to a special flow with
 * extra checks. Users without a session go to the public home, unless the target is one of the two
 * confirmation screens that can open offline. Callers must create the transaction before
 * processing it, and Reset clears it.
 */
using MvvmCross.Localization;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Notifications;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using System.Text;

using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;


namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Holds at most one pending deep link; creating a new one replaces the previous one without
    /// processing it.
    /// </summary>
    public class NotificationsDeepLinkManager : INotificationsDeepLinkManager
    {
        private readonly IMvxNavigationServiceCustom _navigationService;
        private readonly IMvxTextProvider _textProvider;

        /// <summary>
        /// Null means there is nothing to process. CrearTransaccionDeeplink sets it, and Reset
        /// clears it, including from inside the flows that consume device and purchase
        /// confirmations.
        /// </summary>
        private DeeplinkTransaction PendingTransaction { get; set; }
        /// <summary>
        /// Set to true just before a confirmation screen opens without a session. Nothing in this
        /// class sets it back to false, so whoever reads it is responsible for clearing it.
        /// </summary>
        public bool PendingTransactionNavegacionEspecialOffline { get; set; }

        public NotificationsDeepLinkManager(IMvxNavigationServiceCustom navigationService, IMvxTextProvider textProvider)
        {
            _navigationService = navigationService;
            _textProvider = textProvider;

            // Starts with no pending transaction, so DeeplinkPendiente returns false until a link
            // is created.
            Reset();
        }

        public void Reset()
        {
            // Only the transaction is cleared; PendingTransactionNavegacionEspecialOffline keeps
            // its value.
            PendingTransaction = null;
        }

        /// <summary>
        /// A valid URI only stores the transaction and does not navigate. An invalid URI navigates
        /// at once, using whatever transaction is already pending, or the public home when there is
        /// none.
        /// </summary>
        public async Task CrearTransaccionDeeplink(Uri uri, string payloadData)
        {
            if (!ValidateUri(uri))
            {
                await NavegacionUsuarioNoActivo();
            }
            else
            {

                // The view model is resolved from the path with every slash removed, so "/Fondos"
                // gives "Fondos" and "/a/b" gives "ab". An unknown name leaves Viewmodel null, and
                // processing then falls back to a home screen.
                PendingTransaction = new DeeplinkTransaction
                {
                    Uri = uri,
                    Viewmodel = GetViewModelTypeByName(uri.AbsolutePath.Replace("/", "")),
                    Payload = payloadData
                };
            }
        }

        /// <summary>
        /// Reads the action straight from the raw payload, so it works even before
        /// ComprobarMetadata has run. An empty payload, a null result or malformed JSON all give
        /// false.
        /// </summary>
        public bool DeepLinkPendienteBizum()
        {
            try
            {
                if (PendingTransaction == null || string.IsNullOrEmpty(PendingTransaction.Payload))
                {
                    return false;
                }


                var deserializedMetadata = JsonConvert.DeserializeObject<BaseNotificationMetadata>(PendingTransaction.Payload);

                if (deserializedMetadata == null)
                {
                    return false;
                }


                return deserializedMetadata.Action == NotificationAction.BizumPaymentV2;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// True from a valid CrearTransaccionDeeplink until Reset, even if processing already ran
        /// with borrarTrasProcesar false.
        /// </summary>
        public bool DeeplinkPendiente()
        {
            return PendingTransaction != null;
        }

        /// <summary>
        /// On Android the scheme must match one of two values exactly and case-sensitively. On iOS
        /// any scheme with the given prefix is accepted, in any case. On any other platform the
        /// scheme stays invalid. After the scheme passes, the host must be exactly "notification"
        /// or "shortcuts" and the path and query must not be empty.
        /// </summary>
        private bool ValidateUri(Uri uri)
        {
            var isValidScheme = false;

            if (App.IsAndroid())
            {
                isValidScheme = uri.Scheme.Equals("talvotix.bancamovil.prod") || uri.Scheme.Equals("talvotix.bancamovil.pruebas");
            }

            if (App.IsiOS())
            {
                isValidScheme = uri.Scheme.StartsWith("talvotix.bancamovil.", StringComparison.OrdinalIgnoreCase);
            }

            // Each flag already includes the one before it, so a failed scheme check makes the
            // whole result false.
            var isValidHost = isValidScheme && (uri.Host.Equals("notification") || uri.Host.Equals("shortcuts"));
            var isPopulated = isValidHost && !string.IsNullOrEmpty(uri.PathAndQuery);
            var isValidUri = isValidScheme && isValidHost && isPopulated;

            return isValidUri;
        }


        /// <summary>
        /// The user check chooses between the full-session flows and the offline flows. With
        /// borrarTrasProcesar false the transaction survives and can be processed again later. The
        /// device and purchase confirmation flows are the exception, because they reset it
        /// themselves.
        /// </summary>
        public async Task ProcesaDeeplinkPendiente(bool borrarTrasProcesar = true)
        {
            if (DeeplinkPendiente())
            {
                //Comprobamos si el usuario esta logeado y navegamos en consecuencia
                if (App.Usuario != null)
                {
                    await NavegacionUsuarioActivo();
                }
                else
                {
                    await NavegacionUsuarioNoActivo();
                }

                // Reset runs after navigation even when navigation was skipped because a wizard
                // was on screen, so that link is then lost.
                if (borrarTrasProcesar)
                {
                    Reset();
                }
            }
        }


        /// <summary>
        /// Called both for users without a session and for invalid URIs from
        /// CrearTransaccionDeeplink, which is why it has to handle a null transaction.
        /// </summary>
        private async Task NavegacionUsuarioNoActivo()
        {
            if (PendingTransaction == null)
            {
                await _navigationService.Navigate<HomePublicV2ViewModel>();
                return;
            }

            if (!string.IsNullOrEmpty(PendingTransaction.Payload))
            {
                // Lets the payload action replace the view model taken from the path before the
                // special-navigation check below.
                ComprobarMetadata(PendingTransaction.Payload);
            }

            if (PendingTransaction.Viewmodel != null)
            {
                // While the current screen is a wizard, the deep link does not interrupt it and no
                // navigation happens at all.
                if (typeof(IBaseWizardViewModel).IsAssignableFrom(App.CurrentViewModel))
                {
                    await Task.CompletedTask;
                    return;
                }

                // Only the device-registration and purchase-authorization targets have an offline
                // screen. The other special targets end at the public home inside
                // NavegacionEspecialOffline.
                if (!EsNavegacionEspecial(PendingTransaction))
                {
                    //Si no es una navegación especial se lleva al home público
                    await _navigationService.Navigate<HomePublicV2ViewModel>();
                }
                else
                {
                    await NavegacionEspecialOffline(PendingTransaction);
                }

                return;
            }

            await _navigationService.Navigate<HomePublicV2ViewModel>();
        }

        /// <summary>
        /// Assumes PendingTransaction is not null, which ProcesaDeeplinkPendiente guarantees by
        /// checking DeeplinkPendiente first.
        /// </summary>
        private async Task NavegacionUsuarioActivo()
        {
            if (!string.IsNullOrEmpty(PendingTransaction.Payload))
            {
                ComprobarMetadata(PendingTransaction.Payload);
            }

            if (PendingTransaction.Viewmodel != null)
            {
                if (typeof(IBaseWizardViewModel).IsAssignableFrom(App.CurrentViewModel))
                {
                    await Task.CompletedTask;
                    return;
                }

                if (!EsNavegacionEspecial(PendingTransaction))
                {
                    // Ordinary targets open directly, by the type resolved from the path or the
                    // payload, with no arguments.
                    await _navigationService.Navigate(PendingTransaction.Viewmodel);
                    return;
                }

                await NavegacionEspecial(PendingTransaction);
            }
            else
            {
                // A link whose path names no known view model, and whose payload sets none, lands
                // on the private home.
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
        }

        /// <summary>
        /// Parses the payload's action and, for the two confirmation actions, replaces the target
        /// view model. BizumPaymentV2 only records the action and keeps the path's view model, so
        /// it reaches special navigation only when the path also resolved to some view model.
        /// Malformed JSON or a null result is swallowed by the catch and leaves the transaction
        /// unchanged.
        /// </summary>
        private void ComprobarMetadata(string payload)
        {
            try
            {
                var baseMetadata = JsonConvert.DeserializeObject<BaseNotificationMetadata>(payload);
                switch (baseMetadata.Action)
                {
                    case NotificationAction.ControlDispositivosRegistroAntiguoDispositivo:
                        PendingTransaction.Action = NotificationAction.ControlDispositivosRegistroAntiguoDispositivo;
                        PendingTransaction.Viewmodel = typeof(GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModel);
                        break;
                    case NotificationAction.ComercioVerificarCompraAutorizacion:
                        PendingTransaction.Action = NotificationAction.ComercioVerificarCompraAutorizacion;
                        PendingTransaction.Viewmodel = typeof(VerificarCompraAutorizacionViewModel);
                        break;
                    case NotificationAction.BizumPaymentV2:
                        PendingTransaction.Action = NotificationAction.BizumPaymentV2;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A target counts as special when it is one of the listed view models or the payload
        /// action is BizumPaymentV2. Each of these has a matching branch in NavegacionEspecial, and
        /// only the two confirmation screens also have one in NavegacionEspecialOffline.
        /// </summary>
        private bool EsNavegacionEspecial(DeeplinkTransaction transaction)
        {
            //Controlamos navegaciones especiales en las que no nos dirigimos a la home
            if (transaction.Viewmodel == typeof(MisFinanzasViewModel) ||
            transaction.Viewmodel == typeof(AplazarCompraTarjetaViewModel) ||
            transaction.Viewmodel == typeof(FondosViewModel) ||
            transaction.Viewmodel == typeof(CuentasPensionesViewModel) ||
            transaction.Viewmodel == typeof(GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModel) ||
            transaction.Viewmodel == typeof(VerificarCompraAutorizacionViewModel) ||
            transaction.Viewmodel == typeof(AportacionExtraordinariaPensionesViewModel) ||
            transaction.Viewmodel == typeof(PrecotizadoHogarWelcomeViewModel) ||
            transaction.Action == NotificationAction.BizumPaymentV2)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Branches are checked in order, by view model type first. So a BizumPaymentV2 action
        /// whose path resolved to one of the listed view models follows that view model's branch,
        /// not the payment branch.
        /// </summary>
        private async Task NavegacionEspecial(DeeplinkTransaction transaction)
        {

            if (transaction.Viewmodel == typeof(MisFinanzasViewModel))
            {
                // If there is no user, or the login type is not PosicionGlobal, this branch does
                // not navigate at all.
                if (App.Usuario?.TipoUsuario == TipoDeLogin.PosicionGlobal)
                {
                    // If finances are switched off or the terms still need accepting, the user
                    // goes to the welcome screen instead of the main finances screen.
                    if (!App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Activado || App.Usuario.Perfil.Configuracion.Pfm.Finanzas.FinanzasNecesitaAceptarCondiciones())
                    {
                        await _navigationService.Navigate<MisFinanzasBienvenidoViewModel>();
                    }
                    else
                    {
                        await _navigationService.Navigate<MisFinanzasViewModel>();
                    }
                }
            }
            else if (transaction.Viewmodel == typeof(AplazarCompraTarjetaViewModel))
            {
                // The origin value marks that this flow started from notifications.
                await _navigationService.Navigate<AplazarCompraTarjetaViewModel, AplazarCompraTarjetaViewModelArgs>(new AplazarCompraTarjetaViewModelArgs()
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "notificaciones"
                    }
                });

            }
            else if (transaction.Viewmodel == typeof(FondosViewModel))
            {
                // If any of the four product flags is still unknown, the product summary is loaded
                // first so that the Value read below has data. When all four are known, no request
                // is made.
                if (!App.Usuario.TieneCuentaDeFondos.HasValue || !App.Usuario.TienePensiones.HasValue || !App.Usuario.TienePlanesEmpleo.HasValue || !App.Usuario.TieneValoresContratados.HasValue)
                {
                    await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().GetProductosSimplificados();
                }
                if (App.Usuario.TieneCuentaDeFondos.Value)
                {
                    await _navigationService.Navigate<FondosViewModel>();
                }
                else
                {
                    await _navigationService.Navigate<HomeResumenViewModel>();
                }
            }
            else if (transaction.Viewmodel == typeof(CuentasPensionesViewModel))
            {
                // Same product-flag refresh as the funds branch, but here the pensions flag
                // decides the target.
                if (!App.Usuario.TieneCuentaDeFondos.HasValue || !App.Usuario.TienePensiones.HasValue || !App.Usuario.TienePlanesEmpleo.HasValue || !App.Usuario.TieneValoresContratados.HasValue)
                {
                    await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().GetProductosSimplificados();
                }
                if (App.Usuario.TienePensiones.Value)
                {
                    await _navigationService.Navigate<CuentasPensionesViewModel>();
                }
                else
                {
                    await _navigationService.Navigate<HomeResumenViewModel>();
                }
            }
            else if (transaction.Viewmodel == typeof(GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModel))
            {
                // The payload wraps a Base64 string holding UTF-8 JSON, so it is decoded twice.
                // The outer JSON gives Metadata and Dispositivo, then Metadata is Base64-decoded
                // and parsed into the registration details. The undecoded Base64 is also passed on
                // as RawMetadata.
                var baseMetadata = JsonConvert.DeserializeObject<RegistroDispositivoFidoMetadata>(PendingTransaction.Payload);
                var decodedData = Convert.FromBase64String(baseMetadata.Metadata);
                var registroMetadata = JsonConvert.DeserializeObject<ControlDispositivosRegistroNotificationMetadata>(Encoding.UTF8.GetString(decodedData));
                var args = new GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModelArgs()
                {
                    Metadata = registroMetadata,
                    RawMetadata = baseMetadata.Metadata,
                    DeviceName = baseMetadata.Dispositivo,
                };

                await _navigationService.Navigate<GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModel, GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModelArgs>(args);
                // Clears the transaction even when the caller asked to keep it, so a confirmation
                // request opens only once.
                Reset();
            }
            else if (transaction.Viewmodel == typeof(VerificarCompraAutorizacionViewModel))
            {
                // Uses the same outer JSON plus Base64 layout as the device branch. The merchant,
                // amount and card fields come from the outer object, and RawMetadata carries the
                // Base64 text unchanged.
                var baseMetadata = JsonConvert.DeserializeObject<AutorizarOperacionComercioFidoMetadata>(PendingTransaction.Payload);
                var decodedData = Convert.FromBase64String(baseMetadata.Metadata);
                var rawMetadata = Encoding.UTF8.GetString(decodedData);

                var args = new VerificarCompraAutorizacionViewModelArgs()
                {
                    Comercio = baseMetadata.Comercio,
                    Importe = baseMetadata.Importe,
                    Tarjeta = baseMetadata.Tarjeta,
                    NombreTarjeta = baseMetadata.NombreTarjeta,
                    RawMetadata = baseMetadata.Metadata,
                };

                await _navigationService.Navigate<VerificarCompraAutorizacionViewModel, VerificarCompraAutorizacionViewModelArgs>(args);
                // Cleared here for the same reason as the device confirmation.
                Reset();
            }
            else if (transaction.Viewmodel == typeof(AportacionExtraordinariaPensionesViewModel))
            {
                if (!App.Usuario.TieneCuentaDeFondos.HasValue || !App.Usuario.TienePensiones.HasValue || !App.Usuario.TienePlanesEmpleo.HasValue || !App.Usuario.TieneValoresContratados.HasValue)
                {
                    await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().GetProductosSimplificados();
                }
                // Users without pensions go to the screen for opening a pension plan account
                // instead of the extra contribution screen.
                if (App.Usuario.TienePensiones.Value)
                {
                    await _navigationService.Navigate<AportacionExtraordinariaPensionesViewModel>();
                }
                else
                {
                    await _navigationService.Navigate<AltaCuentaPlanesPensionesViewModel>();
                }

            }
            else if (transaction.Viewmodel == typeof(PrecotizadoHogarWelcomeViewModel))
            {
                await _navigationService.Navigate<PrecotizadoHogarWelcomeViewModel>();
            }
            else if (transaction.Action == NotificationAction.BizumPaymentV2)
            {
                // The audit event is started without being awaited. Its exceptions go to
                // LogExceptions and do not stop navigation.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.BizumNotificacionMovimientoV2).LogExceptions();

                // The profile check runs only after the session attempt succeeds. A failed attempt
                // or a missing profile ends at the private home.
                if (!await Mvx.IoCProvider.Resolve<IGestionUsuarioManager>().TryInicioSesionBizum() || App.Usuario.PerfilBizum == null)
                {
                    await _navigationService.Navigate<HomeResumenViewModel>();
                    return;
                }

                // Here the inner Metadata is plain JSON, not Base64 as in the confirmation
                // branches, and is parsed straight into BizumPushMetadata.
                var baseMetadata = JsonConvert.DeserializeObject<BaseNotificationMetadata>(PendingTransaction.Payload);
                var metadata = JsonConvert.DeserializeObject<BizumPushMetadata>(baseMetadata.Metadata);
                // Prefixes are compared on the upper-cased action and tested in order. SOLP_C2ER
                // is excluded here and handled in the R2P_PENDAUTH branch. For example, "solp_x"
                // matches this branch while "SOLP_C2ER1" does not.
                if (metadata.TipoAccionPago.ToUpper().StartsWith("SOLP") && !metadata.TipoAccionPago.ToUpper().StartsWith("SOLP_C2ER"))
                {
                    var operacionesPendientesAutorizar = await Mvx.IoCProvider.Resolve<IBizumComunManager>().ConsultarAutorizacionesPendientesBizum();
                    // The operation whose assigned reference equals IdTransaccion opens its detail
                    // screen. If none matches, the whole pending list is shown instead.
                    var operacionC2MSeleccionado = operacionesPendientesAutorizar.FirstOrDefault(m => m.ReferenciaOperacionAsignada == metadata.IdTransaccion);
                    if (operacionC2MSeleccionado != null)
                    {
                        var args = new BizumUltimaActividadDetalleMovimientoBizumViewModelArgs()
                        {
                            MovimientoSelected = operacionC2MSeleccionado
                        };
                        await _navigationService.Navigate<BizumUltimaActividadDetalleMovimientoBizumViewModel, BizumUltimaActividadDetalleMovimientoBizumViewModelArgs>(args);

                    }
                    else
                    {
                        var args = new BizumOperacionesBizumPendientesViewModelArgs()
                        {
                            AutorizacionesPendientes = operacionesPendientesAutorizar,
                            IsC2ER = false
                        };
                        await _navigationService.Navigate<BizumOperacionesBizumPendientesViewModel, BizumOperacionesBizumPendientesViewModelArgs>(args);

                    }

                }
                else if (metadata.TipoAccionPago.ToUpper().StartsWith("PAGO"))
                {
                    List<BizumMovimientoViewModel> movimientos = await Mvx.IoCProvider.Resolve<IBizumComunManager>().ConsultarOperacionesBizum();
                    // A null list of operations is treated like no match and opens the activity
                    // screen.
                    var operacionSeleccionado = movimientos?.FirstOrDefault(m => m.ReferenciaOperacionAsignada == metadata.IdTransaccion);
                    if (operacionSeleccionado != null)
                    {
                        var args = new BizumUltimaActividadDetalleMovimientoBizumViewModelArgs()
                        {
                            MovimientoSelected = operacionSeleccionado
                        };
                        await _navigationService.Navigate<BizumUltimaActividadDetalleMovimientoBizumViewModel, BizumUltimaActividadDetalleMovimientoBizumViewModelArgs>(args);
                    }
                    else
                    {
                        await _navigationService.Navigate<BizumUltimaActividadViewModel>();
                    }
                }
                else if (metadata.TipoAccionPago.ToUpper().StartsWith("R2P_PENDAUTH") || metadata.TipoAccionPago.ToUpper().StartsWith("SOLP_C2ER"))
                {
                    // Recorded on the pending transaction only; the navigation below does not read
                    // it.
                    PendingTransaction.Viewmodel = typeof(BizumUltimaActividadDetalleMovimientoComercioViewModel);

                    var operacionesPendientesAutorizar = await Mvx.IoCProvider.Resolve<IBizumComunManager>().ConsultarAutorizacionesPendientesBizum();

                    //Comprobamos si la operación pendiente está en la lista
                    var operacionC2MSeleccionado = operacionesPendientesAutorizar.FirstOrDefault(m => m.ReferenciaOperacionAsignada == metadata.IdTransaccion);
                    // A pending match opens the pending list with a refresh request. Otherwise the
                    // activity screen opens on its merchant purchases tab.
                    if (operacionC2MSeleccionado != null)
                    {
                        var args = new BizumOperacionesBizumPendientesViewModelArgs()
                        {
                            ActualizarMovimientos = true,
                        };
                        await _navigationService.Navigate<BizumOperacionesBizumPendientesViewModel, BizumOperacionesBizumPendientesViewModelArgs>(args);

                    }
                    else
                    {
                        var args = new BizumUltimaActividadViewModelArgs()
                        {
                            TabComprasComercios = true,
                        };
                        await _navigationService.Navigate<BizumUltimaActividadViewModel, BizumUltimaActividadViewModelArgs>(args);
                    }

                }
                else if (metadata.TipoAccionPago.ToUpper().StartsWith("MIT_OP_PENDIENTE"))
                {
                    // This branch is tested before the plain MIT branch, which would also match
                    // this prefix. The home screen receives the transaction id and the
                    // subscription flag.
                    var args = new BizumHomeViewModelArgs()
                    {
                        IdTransaccion = metadata.IdTransaccion,
                        ComercioSuscripcion = true
                    };

                    await _navigationService.Navigate<BizumHomeViewModel, BizumHomeViewModelArgs>(args);
                }
                else if (metadata.TipoAccionPago.ToUpper().StartsWith("MIT"))
                {
                    await _navigationService.Navigate<ViewModels.Bizum.GestionSuscripcionCobrosDirectos.GestionSuscripcionPagoViewModel>();

                }
                else if (metadata.TipoAccionPago.ToUpper().StartsWith("BIZUMIDREGISTER"))
                {
                    // Registration and login actions pass the connection and consent ids to the
                    // home screen, with the matching flag set.
                    var args = new BizumHomeViewModelArgs()
                    {
                        IdConexion = metadata.IdConexion,
                        IdConsentimiento = metadata.IdConsentimiento,
                        BizumIdRegistro = true
                    };

                    await _navigationService.Navigate<BizumHomeViewModel, BizumHomeViewModelArgs>(args);
                }
                else if (metadata.TipoAccionPago.ToUpper().StartsWith("BIZUMIDLOGIN"))
                {
                    var args = new BizumHomeViewModelArgs()
                    {
                        IdConexion = metadata.IdConexion,
                        IdConsentimiento = metadata.IdConsentimiento,
                        BizumIdLogin = true
                    };

                    await _navigationService.Navigate<BizumHomeViewModel, BizumHomeViewModelArgs>(args);
                }
                else
                {
                    // Any action no branch recognizes, such as an empty string, opens the home
                    // screen without arguments.
                    await _navigationService.Navigate<BizumHomeViewModel>();
                }
            }
            else
            {
                // Fallback for a target that matched none of the branches above.
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
        }

        /// <summary>
        /// Only the two confirmation screens can open without a session. Both set the offline flag
        /// first, navigate with arguments built the same way as in NavegacionEspecial, and then
        /// clear the transaction. Every other special target goes to the public home.
        /// </summary>
        private async Task NavegacionEspecialOffline(DeeplinkTransaction transaction)
        {
            if (transaction.Viewmodel == typeof(GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModel))
            {
                PendingTransactionNavegacionEspecialOffline = true;
                var baseMetadata = JsonConvert.DeserializeObject<RegistroDispositivoFidoMetadata>(PendingTransaction.Payload);
                var decodedData = Convert.FromBase64String(baseMetadata.Metadata);
                var registroMetadata = JsonConvert.DeserializeObject<ControlDispositivosRegistroNotificationMetadata>(Encoding.UTF8.GetString(decodedData));
                var args = new GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModelArgs()
                {
                    Metadata = registroMetadata,
                    RawMetadata = baseMetadata.Metadata,
                    DeviceName = baseMetadata.Dispositivo,
                };

                await _navigationService.Navigate<GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModel, GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModelArgs>(args);
                Reset();
            }
            else if (transaction.Viewmodel == typeof(VerificarCompraAutorizacionViewModel))
            {
                PendingTransactionNavegacionEspecialOffline = true;
                var baseMetadata = JsonConvert.DeserializeObject<AutorizarOperacionComercioFidoMetadata>(PendingTransaction.Payload);
                var decodedData = Convert.FromBase64String(baseMetadata.Metadata);
                var rawMetadata = Encoding.UTF8.GetString(decodedData);
                var args = new VerificarCompraAutorizacionViewModelArgs()
                {
                    Comercio = baseMetadata.Comercio,
                    Importe = baseMetadata.Importe,
                    Tarjeta = baseMetadata.Tarjeta,
                    NombreTarjeta = baseMetadata.NombreTarjeta,
                    RawMetadata = baseMetadata.Metadata,
                };

                await _navigationService.Navigate<VerificarCompraAutorizacionViewModel, VerificarCompraAutorizacionViewModelArgs>(args);
                Reset();
            }

            else
            {
                await _navigationService.Navigate<HomePublicV2ViewModel>();
            }
        }

        /// <summary>
        /// Get viewmodel type by name
        /// </summary>
        /// <param name="name">Viewmodel name</param>
        /// <returns></returns>
        private Type GetViewModelTypeByName(string name)
        {
            // Appends the suffix unless the name already ends with it, in any case. It then
            // searches this class's assembly for creatable types ending in ViewModel and matches
            // the name case-insensitively. For example, "fondos" becomes "fondosViewModel" and
            // matches FondosViewModel, while "MisFinanzasViewModel" is used unchanged. An empty
            // name or no match returns null.
            if (!string.IsNullOrEmpty(name))
            {
                var viewModelName = name;
                if (!name.ToLowerInvariant().EndsWith("viewmodel"))
                {
                    viewModelName = name + "ViewModel";
                }

                return GetType().GetTypeInfo().Assembly.CreatableTypes()
               .EndingWith("ViewModel")
               .FirstOrDefault(t => t.Name.Equals(viewModelName, StringComparison.OrdinalIgnoreCase));
            }

            return null;
        }


        /// <summary>
        /// Looks the key up in the shared texts of the general namespace through the injected text
        /// provider.
        /// </summary>
        public string GetLocalizedSharedText(string key)
        {
            var text = _textProvider.GetText(Constants.GeneralNamespace, Constants.Shared, key);

            return text;
        }

        /// <summary>
        /// Viewmodel starts as the type resolved from the path and may be replaced by
        /// ComprobarMetadata. Action keeps the enum's default until ComprobarMetadata sets it.
        /// Payload is the raw JSON exactly as received.
        /// </summary>
        private class DeeplinkTransaction
        {
            public Uri Uri { get; set; }
            public Type Viewmodel { get; set; }
            public string Payload { get; set; }
            public NotificationAction Action { get; set; }
        }
    }
}
