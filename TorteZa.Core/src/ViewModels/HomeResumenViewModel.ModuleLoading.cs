/*
 * Loads the home summary screen's modules: the greeting, the inbox card, favourite accounts and
 * cards, the analytics privacy status, the product-contracting tiles and the marketing offers.
 * Each loader first puts a busy placeholder into its bound property, then awaits managers (some
 * resolved from the MvvmCross IoC container at call time), and replaces the placeholder with the
 * built view models. The result is null when there is nothing to show, or a single error module
 * when the load throws. The accounts and cards loaders both set CargaCuentasOTarjetasCompletado,
 * whose setter starts the PFM feed once both have succeeded and shows discreet mode once both have
 * finished either way. The inbox loader stores its counters on _buzonManager and publishes
 * messenger messages for the menu and the unread indicator.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Gdpr;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using GetContadoresResponse = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.GetContadoresResponse;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.JavaScript;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public partial class HomeResumenViewModel : BaseOperativesViewModel
    {

        /// <summary>
        /// Picks the greeting by the local hour and appends the user's name after a space: hours 7
        /// to 11 give the morning text, 12 to 19 the afternoon text, and anything else (20 to 6)
        /// the night text. For example, 19:59 falls in hour 19 and gives the afternoon text, while
        /// 6:30 falls in hour 6 and gives the night text. App.Usuario must be set before this is
        /// called.
        /// </summary>
        private string GetSaludo()
        {
            var mensaje = string.Empty;
            // Only the hour of the device's local clock is used; minutes do not matter.
            var dt = DateTime.Now.Hour;

            if (dt >= 7 && dt < 12)
            {
                mensaje = string.Format("{0} {1}", GetLocalizedText("BuenosDias"), App.Usuario.Nombre);
            }
            else if (dt >= 12 && dt < 20)
            {
                mensaje = string.Format("{0} {1}", GetLocalizedText("BuenasTardes"), App.Usuario.Nombre);
            }
            else
            {
                mensaje = string.Format("{0} {1}", GetLocalizedText("BuenasNoches"), App.Usuario.Nombre);
            }

            return mensaje;
        }
        /// <summary>
        /// Builds the inbox card for the current user type. BuzonCargado goes false at the start
        /// and is set true in the finally block, so it ends true whether the load succeeds or
        /// throws.
        /// </summary>
        private async Task InicializarBuzon()
        {
            try
            {
                BuzonCargado = false;
                FirmasPendientes = null;
                // A busy placeholder card is shown until the real card, or null, replaces it
                // below.
                ModuloHomeBuzonViewModel tarjetaBuzon = new ModuloHomeBuzonViewModel
                {
                    IsBusyModulo = true,
                    IsBusyModuloTexto = GetLocalizedText("CargandoParcialBuzon"),
                };
                this.TarjetaBuzon = tarjetaBuzon;

                // While this flag stays true, later calls skip the contact, counter and manager
                // requests and reuse the totals already stored on _buzonManager.
                if (!_buzonManager.ContadoresInicializados)
                {
                    var _correspondenciaManager = Mvx.IoCProvider.Resolve<ICorrespondenciaManager>();
                    var _usuarioManager2 = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                    var _miGestorManager = Mvx.IoCProvider.Resolve<IMiGestorManager>();
                    _miGestorManager.Reset();
                    GetDatosContactoExtendidosResponse _datosContactoExtendidos = await _usuarioManager2.GetDatosContacto();
                    // True only when the whole chain down to the extended data is non-null and the
                    // marker is set; a null response or missing extended data gives false.
                    bool _EsUsuarioPB = _datosContactoExtendidos?.DatosContacto?.DatosExtendidos != null && _datosContactoExtendidos.DatosContacto.DatosExtendidos.MarcaGestorBancaPrivada;

                    // The counter request takes the private-banking marker computed above as its
                    // argument.
                    GetContadoresResponse _contadores = await _correspondenciaManager.GetContadores(_EsUsuarioPB);
                    await _miGestorManager.ObtenerGestores();
                    // Copies the unread highlighted, total unread and documents-to-sign counters
                    // into the shared inbox manager, where the code below reads them.
                    _buzonManager.TotalDestacados = _contadores.DestacadosNoLeidos;
                    _buzonManager.TotalNuevos = _contadores.TotalNoLeidos;
                    _buzonManager.TotalAsuntospendientes = _contadores.DocumentosAFirmar;
                    // Published only after the three totals are stored.
                    _messenger.Publish<FireRecalculateMenuMessage>(new FireRecalculateMenuMessage(this), false);
                    // Set last, so if any await above throws, the flag stays false and the next
                    // call repeats the whole fetch.
                    _buzonManager.ContadoresInicializados = true;
                }

                if (App.Usuario.TipoUsuario == TipoDeLogin.Particular || App.Usuario.TipoUsuario == TipoDeLogin.Autorizado)
                {
                    // For these users only highlighted messages and unread manager messages decide
                    // the card; TotalNuevos is not counted here.
                    CorrespondenciaSinLeer = _buzonManager.TotalDestacados > 0 || _buzonManager.MensajesSinLeerGestor > 0;

                    if (CorrespondenciaSinLeer)
                    {
                        // The text is built from the combined count, while MensajesSinLeer holds
                        // only the highlighted count. For example, 2 highlighted and 1 manager
                        // message give text for 3 with MensajesSinLeer at 2.
                        ModuloHomeBuzonViewModel tarjetaBuzonConMensajeSinLeer = new ModuloHomeBuzonViewModel
                        {
                            NombreIcono = "icon_urgent_message_inverse",
                            MostrarContadorMensajes = false,
                            MensajesSinLeer = _buzonManager.TotalDestacados,
                            MostrarTextoMensajesSinLeer = (_buzonManager.TotalDestacados + _buzonManager.MensajesSinLeerGestor) > 0,
                            TextoMensajesSinLeer = GetAccurateMensajesNuevos(_buzonManager.TotalDestacados + _buzonManager.MensajesSinLeerGestor, true, true),
                            TarjetaSeleccionadaCommand = NavegarABuzonCommand,
                        };
                        this.TarjetaBuzon = tarjetaBuzonConMensajeSinLeer;
                    }
                    else
                    {
                        // The busy flag is cleared on the placeholder before it is dropped, so no
                        // inbox card is shown when nothing is unread.
                        this.TarjetaBuzon.IsBusyModulo = false;
                        this.TarjetaBuzon = null;
                    }

                    // Unlike the card, the indicator also counts TotalNuevos. For example, with 4
                    // new, 0 highlighted and 0 manager messages, no card is shown but the
                    // indicator is on.
                    MostrarBolitaMensajesSinLeer = (_buzonManager.TotalDestacados >= 1 || _buzonManager.TotalNuevos >= 1 || _buzonManager.MensajesSinLeerGestor >= 1);
                    // The message carries only 1 or 0, not the number of unread items.
                    _messenger.Publish<UnReadInboxMessage>(new UnReadInboxMessage(this, MostrarBolitaMensajesSinLeer ? 1 : 0), false);
                }
                else if (App.Usuario.TipoUsuario == TipoDeLogin.Negocio || App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                {
                    // Business and family users always get a card, and their pending
                    // multi-signature operations are loaded as well.
                    var _multifirmaManager = Mvx.IoCProvider.Resolve<IMultifirmaManager>();

                    GetOperacionesPendientesResponse _operacionesPendientesMultifirma = await _multifirmaManager.GetOperacionesPendientesMultifirma();

                    // The counter uses TotalNuevos while the text uses TotalDestacados; manager
                    // messages are not used for these users.
                    ModuloHomeBuzonViewModel tarjetaBuzonMultifirma = new ModuloHomeBuzonViewModel
                    {
                        NombreIcono = "icon_urgent_message_inverse",
                        NombreIconoFirma = "icon_sign_inverse",
                        MostrarContadorMensajes = _buzonManager.TotalNuevos > 0,
                        MensajesSinLeer = _buzonManager.TotalNuevos,
                        TextoMensajesSinLeer = GetAccurateMensajesNuevos(_buzonManager.TotalDestacados, true),
                        MostrarTextoMensajesSinLeer = _buzonManager.TotalDestacados > 0,
                        TarjetaSeleccionadaCommand = NavegarABuzonCommand,
                    };
                    this.TarjetaBuzon = tarjetaBuzonMultifirma;
                    // For these users the unread state and the indicator both follow whether
                    // TotalNuevos is above zero.
                    CorrespondenciaSinLeer = TarjetaBuzon.MostrarContadorMensajes;
                    MostrarBolitaMensajesSinLeer = this.CorrespondenciaSinLeer;
                    _messenger.Publish<UnReadInboxMessage>(new UnReadInboxMessage(this, CorrespondenciaSinLeer ? 1 : 0), false);
                    // Only a non-null response with a non-empty operations list fills the
                    // pending-signature list.
                    if(_operacionesPendientesMultifirma != null && _operacionesPendientesMultifirma.Operaciones != null && _operacionesPendientesMultifirma.Operaciones.Any().Equals(true))
                    {
                        FirmasPendientes = await MappingMultifirmasPendientes(_operacionesPendientesMultifirma.Operaciones);
                        // The localized format receives the number of mapped items as its
                        // placeholder.
                        FirmasPendientesStr = string.Format(GetLocalizedText("FirmasPendientesStr"), FirmasPendientes.Count());
                        NoDataFirmasPendientes = false;
                    }
                    else
                    {
                        // FirmasPendientes stays null here, as it was cleared at the start of the
                        // method.
                        FirmasPendientesStr = GetLocalizedText("SinFirmasPendientesStr");
                        NoDataFirmasPendientes = true;
                    }
                }

                // User types outside the four handled above keep the placeholder card, so this
                // also turns off its busy state.
                if (this.TarjetaBuzon != null)
                {
                    this.TarjetaBuzon.IsBusyModulo = false;
                }

            }
            catch (Exception ex)
            {
                // Any failure removes the card entirely. If the failure came before the counters
                // were stored, the initialized flag stays false.
                this.TarjetaBuzon = null;
            }
            finally
            {
                BuzonCargado = true;
            }
        }

        /// <summary>
        /// SetProperty stores the value and raises the property change notification only when the
        /// value differs.
        /// </summary>
        public bool EsUsuarioNegocios
        {
            get { return _EsUsuarioNegocios; }
            set { SetProperty(ref _EsUsuarioNegocios, value); }
        }

        /// <summary>
        /// Shows a busy placeholder, loads the user's accounts, keeps only those that can be
        /// consulted and publishes them as favourites with a header and the carousel option.
        /// </summary>
        private async Task InicializarCuentas()
        {
            try
            {
                // The movement feed is cleared here; it is started again from the completion
                // setter once both accounts and cards succeed.
                InformeFeedMovimientos = null;
                ModuloHomeProductoFavoritoCuentaViewModel modulo = new ModuloHomeProductoFavoritoCuentaViewModel();
                modulo.IsBusyModulo = true;
                modulo.IsBusyModuloTexto = GetLocalizedText("CargandoParcialCuentas");
                CuentasFavoritas = new List<ModuloHomeProductoFavoritoCuentaViewModel> { modulo };

                cuentasJaltatix = await _cuentasManager.GetMisCuentas();

                List<ModuloHomeProductoFavoritoCuentaViewModel> cuentasFavoritas = new();
                foreach (CuentaManagerModel cuenta in cuentasJaltatix)
                {
                    // Accounts that cannot be consulted are skipped entirely.
                    if (cuenta.EsConsultable) cuentasFavoritas.Add(CrearProductoFavoritoCuenta(cuenta));
                }

                // An empty result becomes null rather than an empty list, so the accounts block is
                // hidden when no account qualifies.
                var cuentasFavoritasFinal = cuentasFavoritas.Any() ? new List<ModuloHomeProductoFavoritoCuentaViewModel>(cuentasFavoritas) : default;

                CuentasFavoritas = cuentasFavoritasFinal != null && cuentasFavoritasFinal.Count > 0 ? cuentasFavoritasFinal : null;
                // With 3 accounts, the localized format receives 3; when the list is null, the
                // literal "Cuentas" is used instead of a localized string.
                CuentasFavoritasHeader = CuentasFavoritas != null && CuentasFavoritas.Any() ? string.Format(GetLocalizedText("Cuentas"), CuentasFavoritas.Count()) : "Cuentas";
                // The carousel option appears only with two or more accounts.
                OpcionCarruselListadoCuentasVisible = CuentasFavoritas != null && CuentasFavoritas.Count() > 1 ? true : false;

                // The success flag must be set before the completion property below, because its
                // setter reads it.
                cargaCuentasExito = true;
            }
            catch (Exception ex)
            {
                // On failure the error flag and a single error module replace the placeholder.
                cargaCuentasError = true;
                var error = new ModuloHomeProductoFavoritoCuentaViewModel
                {
                    ErrorCargaModulo = true,
                    ErrorCargaModuloTexto = GetLocalizedText("CargandoParcialCuentasError")
                };
                CuentasFavoritasHeader = GetLocalizedText("CuentasDefault");
                CuentasFavoritas = new List<ModuloHomeProductoFavoritoCuentaViewModel> { error };
            }
            // Runs on both success and failure, so the completion setter is reached once per
            // loader call.
            CargaCuentasOTarjetasCompletado = true;
        }

        /// <summary>
        /// Same pattern as the accounts loader for cards. It also awaits one plastic-image request
        /// per card in sequence, before any filtering.
        /// </summary>
        private async Task InicializarTarjetas()
        {
            try
            {
                var modulo = new ModuloHomeProductoFavoritoTarjetaViewModel();
                modulo.IsBusyModulo = true;
                modulo.IsBusyModuloTexto = GetLocalizedText("CargandoParcialTarjetas");
                TarjetasFavoritas = new List<ModuloHomeProductoFavoritoTarjetaViewModel> { modulo };

                tarjetasJaltatix = await _tarjetaManager.GetMisTarjetas(true);
                var tarjetas = new List<ModuloHomeProductoFavoritoTarjetaViewModel>();
                foreach (TarjetaManagerModel tarjeta in tarjetasJaltatix)
                {
                    // The image is requested for every card, including cards dropped by the filter
                    // below.
                    GetInformacionImpresionTarjetaResponse _plasticoTarjeta = await _tarjetaManager.GetPlasticoTarjeta(tarjeta.Numero);
                    // A card is pending when its situation is not "activa" (ignoring case) and the
                    // manager also says the pending state should be shown. A null situation throws
                    // here and sends the whole load to the error module.
                    tarjeta.IsTarjetaPendiente = tarjeta.InformacionGeneral.Situacion.ToLower() != "activa";
                    tarjeta.IsTarjetaPendiente &= _tarjetaManager.DebeMostrarTarjetaPendienteDeActivar(tarjeta.Numero);
                    tarjeta.MostrarTagTarjetaPendiente = tarjeta.IsTarjetaPendiente;
                    // Blocked cards (compared ignoring case) and cards that cannot be consulted
                    // are excluded.
                    if (tarjeta?.InformacionGeneral?.SituacionSimplificada?.ToUpper() != "BLOQUEADA" && tarjeta.EsConsultable)
                    {
                        // If the image response or its Plastico is null, this throws and the whole
                        // cards block becomes the error module.
                        tarjetas.Add(CrearProductoFavoritoTarjeta(tarjeta, _plasticoTarjeta.Plastico.Imagen));
                    }
                }

                var tarjetasFavoritasFinal = tarjetas.Any() ? new List<ModuloHomeProductoFavoritoTarjetaViewModel>(tarjetas) : default;
                TarjetasFavoritas = tarjetasFavoritasFinal != null && tarjetasFavoritasFinal.Count > 0 ? tarjetasFavoritasFinal : null;
                // Works like the accounts header: the localized format gets the count, falling
                // back to the literal "Cuentas"-style text "Tarjetas" when there are none.
                TarjetasFavoritasHeader = TarjetasFavoritas != null && TarjetasFavoritas.Any() ? string.Format(GetLocalizedText("Tarjetas"), TarjetasFavoritas.Count()) : "Tarjetas";
                OpcionCarruselListadoTarjetasVisible = TarjetasFavoritas != null && TarjetasFavoritas.Count() > 1 ? true : false;

                cargaTarjetasExito = true;
            }
            catch (System.Exception)
            {
                cargaTarjetasError = true;
                var error = new ModuloHomeProductoFavoritoTarjetaViewModel
                {
                    ErrorCargaModulo = true,
                    ErrorCargaModuloTexto = GetLocalizedText("CargandoParcialTarjetasError")
                };
                TarjetasFavoritasHeader = GetLocalizedText("TarjetasDefault");
                TarjetasFavoritas = new List<ModuloHomeProductoFavoritoTarjetaViewModel> { error };
            }
            // Runs on both success and failure, like the accounts loader.
            CargaCuentasOTarjetasCompletado = true;
        }

        /// <summary>
        /// Both loaders set this property, so the setter runs after each one finishes. It decides
        /// what to start from the four success and error flags.
        /// </summary>
        public bool CargaCuentasOTarjetasCompletado
        {
            get
            {
                return cargaCuentasOTarjetasCompletado;
            }
            set
            {
                SetProperty(ref cargaCuentasOTarjetasCompletado, value);
                // The feed starts only when both loads have succeeded. For example, if accounts
                // succeed but cards fail, no feed is started, but discreet mode is still applied.
                if (cargaCuentasExito && cargaTarjetasExito) //se inicia financiación
                {
                    InicializarInformePfmFeed();
                }

                if (cargaCuentasExito || cargaCuentasError)
                {
                    if (cargaTarjetasExito || cargaTarjetasError)
                    {
                        // Applied once each of the two loads has ended in success or error. Any
                        // null along the profile chain gives false.
                        ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false;
                    }
                }
            }
        }

        public byte[]? RutaImagen { get => _rutaImagen; set => SetProperty(ref _rutaImagen, value); }
        public string CuentasFavoritasHeader { get => cuentasFavoritasHeader; set => SetProperty(ref cuentasFavoritasHeader, value); }
        public string TarjetasFavoritasHeader { get => tarjetasFavoritasHeader; set => SetProperty(ref tarjetasFavoritasHeader, value); }

        /// <summary>
        /// Sets the analytics privacy status. With no user it is off. A particular user with
        /// operating permissions outside demo mode gets it on only if every checked consent is
        /// given. Business and family users get it on, demo mode turns it on, and any other case
        /// turns it off.
        /// </summary>
        private async Task IniciarTrazasAdobeAnalytics()
        {
            if (App.Usuario != null)
            {

                if (!ApiSettings.ModoDemoActivo && App.Usuario.EsUsuarioParticularConPermisosOperacion())
                {
                    var _gdprManager = Mvx.IoCProvider.Resolve<IGdprManager>();
                    var gdprFormResponse = await _gdprManager.ObtenerFormulario();

                    List<GdprEstadoConsentimiento?> list = new();
                    // A null consent stays in the list and fails the check below, because null
                    // never equals Consiente.
                    list.Add(gdprFormResponse.Consentimientos.RecibirPublicidadTalvotix);
                    // Type "R", compared ignoring case, checks only the Talvotix advertising
                    // consent. Any other type, null included, adds the three transfer and
                    // third-party consents as well.
                    if (gdprFormResponse.TipoConsentimiento?.ToUpper() != "R")
                    {
                        list.Add(gdprFormResponse.Consentimientos.CesionDatosTalvotix);
                        list.Add(gdprFormResponse.Consentimientos.RecibirPublicidadOtrasEmpresas);
                        list.Add(gdprFormResponse.Consentimientos.CesionDatosOtrasEmpresas);
                    }

                    // For example, type "R" with the advertising consent given turns the status
                    // on. For any other type, one of the four consents not given turns it off.
                    if (list.All(f => f == GdprEstadoConsentimiento.Consiente))
                    {
                        _adobeAnalyticsManager.SetPrivacyStatus(true);
                    }
                    else
                    {
                        _adobeAnalyticsManager.SetPrivacyStatus(false);
                    }
                }
                else if (App.Usuario.TipoUsuario == TipoDeLogin.Negocio || App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                {
                    // Reached in and out of demo mode, because the first branch requires demo mode
                    // to be off; no consent check is made for these users.
                    _adobeAnalyticsManager.SetPrivacyStatus(true);
                }
                else if (ApiSettings.ModoDemoActivo)
                {
                    // Covers the remaining user types while demo mode is active.
                    _adobeAnalyticsManager.SetPrivacyStatus(true);
                }
                else
                {
                    _adobeAnalyticsManager.SetPrivacyStatus(false);
                }
            }
            else
            {
                _adobeAnalyticsManager.SetPrivacyStatus(false);
            }
        }

        /// <summary>
        /// Fills the product-contracting tiles only for particular users with operating permissions
        /// or family users, and only when not SoloConsultas. In every other case
        /// TarjetaContratacionProductos is left untouched.
        /// </summary>
        private async Task InicializarContratacionProductos()
        {
            try
            {
                if (App.Usuario != null)
                {
                    //PRIMERO EL CONJUNTO DE PRODUCTOS
                    if (App.Usuario.EsUsuarioParticularConPermisosOperacion() || App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                    {
                        if (!this.SoloConsultas)
                        {
                            var modulo = new ModuloHomeContratacionProductosViewModel();
                            modulo.IsBusyModulo = true;
                            modulo.IsBusyModuloTexto = GetLocalizedSharedText("Cargando");
                            TarjetaContratacionProductos = new List<ModuloHomeContratacionProductosViewModel> { modulo };

                            // All five image requests are started before any await, so they run
                            // concurrently; the later awaits only read results that are already
                            // complete.
                            Task<byte[]> cuentasTarjetasImageTask = ObtenerImagen("productoshomecuentasytarjetas");
                            Task<byte[]> finaciacionImageTask = ObtenerImagen("productoshomefinanciacion");
                            Task<byte[]> ahorroInversionImageTask = ObtenerImagen("productoshomeahorroinversion");
                            Task<byte[]> segurosImageTask = ObtenerImagen("productoshomeseguros");
                            Task<byte[]> tarjetasYDescuentosIMageTask = ObtenerImagen("productoshomenobancarios");

                            // Await all tasks concurrently
                            await Task.WhenAll(cuentasTarjetasImageTask, finaciacionImageTask, ahorroInversionImageTask, segurosImageTask, tarjetasYDescuentosIMageTask);

                            // A minor in a family login gets a single tile instead of the full set
                            // of five.
                            if (App.Usuario.TipoUsuario == TipoDeLogin.Familias && App.Usuario.EsMenorFamilia) //caso especial onboarding niños
                            {
                                TarjetaContratacionProductos = new List<ModuloHomeContratacionProductosViewModel>
                                {
                                    new ModuloHomeContratacionProductosViewModel
                                    {
                                        // Tile titles are literal strings, not localized texts.
                                        Title = "Entradas y descuentos",
                                        Image = await tarjetasYDescuentosIMageTask,
                                    }
                                };
                            }
                            else
                            {
                                TarjetaContratacionProductos = new List<ModuloHomeContratacionProductosViewModel>
                                {
                                    new ModuloHomeContratacionProductosViewModel
                                    {
                                        Title = "Cuentas y tarjetas",
                                        Image = await cuentasTarjetasImageTask,
                                    },
                                    new ModuloHomeContratacionProductosViewModel
                                    {
                                        Title = "Financiación",
                                        Image = await finaciacionImageTask,
                                    },
                                    new ModuloHomeContratacionProductosViewModel
                                    {
                                        Title = "Ahorro e inversión",
                                        Image = await ahorroInversionImageTask,
                                    },
                                    new ModuloHomeContratacionProductosViewModel
                                    {
                                        Title = "Seguros",
                                        Image = await segurosImageTask,
                                    },
                                    new ModuloHomeContratacionProductosViewModel
                                    {
                                        Title = "Entradas y descuentos",
                                        Image = await tarjetasYDescuentosIMageTask,
                                    },
                                 };
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in any of the five image requests replaces the tiles with one error
                // tile that has no text.
                var error = new ModuloHomeContratacionProductosViewModel
                {
                    ErrorCargaModulo = true
                };
                TarjetaContratacionProductos = new List<ModuloHomeContratacionProductosViewModel> { error };
            }
        }

        /// <summary>
        /// Publishes marketing offers only when there is a user, the contract-products rule is
        /// allowed and the user is particular or family. Every other path sets the list to null.
        /// </summary>
        private async Task InicializarProductosMarketing()
        {
            try
            {
                if (App.Usuario != null)
                {
                    // The operatives manager decides whether contracting products is allowed for
                    // this user.
                    if (_operativasManager.ReglaPermitada(TipoOperativa.General_ContratarProductos))
                    {
                        //PRIMERO EL CONJUNTO DE PRODUCTOS
                        if (App.Usuario.TipoUsuario == TipoDeLogin.Particular || App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                        {
                            //dentro tambien estara la publicidad
                            var modulo = new ModuloHomeProductoMarketingViewModel();
                            modulo.IsBusyModulo = true;
                            modulo.IsBusyModuloTexto = GetLocalizedText("CargandoParcialProductosMarketing");
                            ProductosMarketing = new List<ModuloHomeProductoMarketingViewModel>
                                            {
                                                modulo
                                            };

                            // A failure inside this block hides the offers by setting null,
                            // instead of showing the error module that the outer catch uses.
                            try
                            {
                                ObtenerOfertasParaTiResponse obtenerOfertasParaTiResponse = await _productsManager.ObtenerOfertasParaTi();
                                if (obtenerOfertasParaTiResponse != null && obtenerOfertasParaTiResponse.Descuentos != null && obtenerOfertasParaTiResponse.Descuentos.Any())
                                {
                                    // Offers are sorted by Orden ascending first, so the positions
                                    // assigned while building follow that order.
                                    List<ModuloHomeProductoMarketingViewModel> productosMarketingTask = await GetProductosMarketing(obtenerOfertasParaTiResponse.Descuentos.OrderBy(d => d.Orden).ToList());

                                    ProductosMarketing = productosMarketingTask;
                                }
                                else
                                {
                                    ProductosMarketing = default;
                                }
                            }
                            catch (Exception ex2)
                            {
                                ProductosMarketing = default;
                            }
                        }
                        else
                        {
                            ProductosMarketing = default;
                        }
                    }
                    else
                    {
                        ProductosMarketing = default;
                    }
                }
                else
                {
                    ProductosMarketing = default;
                }

                // The carousel option appears only with two or more offers, so a single offer or
                // null hides it.
                if (ProductosMarketing != null && ProductosMarketing.Count() > 1)
                {
                    OpcionCarruselListadoPublicidadVisible = true;
                }
                else
                {
                    OpcionCarruselListadoPublicidadVisible = false;
                }
            }
            catch (Exception ex)
            {
                var error = new ModuloHomeProductoMarketingViewModel
                {
                    ErrorCargaModulo = true,
                    ErrorCargaModuloTexto = GetLocalizedText("CargandoParcialProductosMarketingError")
                };
                ProductosMarketing = new List<ModuloHomeProductoMarketingViewModel> { error };
            }
        }

        /// <summary>
        /// Converts each offer into a module with a 1-based position that follows list order, so 3
        /// offers get positions 1, 2 and 3. It returns an empty list for null or empty input.
        /// </summary>
        private async Task<List<ModuloHomeProductoMarketingViewModel>> GetProductosMarketing(List<DescuentoDto>? descuentos)
        {
            List<ModuloHomeProductoMarketingViewModel> list = new();

            if (descuentos != null && descuentos.Any())
            {
                foreach (DescuentoDto descuento in descuentos)
                {
                    ModuloHomeProductoMarketingViewModel modulo = new ModuloHomeProductoMarketingViewModel
                    {
                        Posicion = list.Count + 1,
                        Nombre = descuento.Nombre,
                        IsVisible = descuento.Visible,
                        Orden = descuento.Orden,
                        TipoAccion = (TorteZa.Core.Models.TipoAccion)descuento.TipoAccion,
                        Url = descuento.RutaAccion,
                        Image = descuento.Imagen,
                        TipoSeccion = descuento.IdSeccion,
                        ProductoMarketingSeleccionadoCommand = ProductoMarketingSeleccionadoCommand
                    };

                    // A failed download is swallowed, so the module is still added with its image
                    // URL but without ImageByte.
                    try
                    {
                        // The download manager is resolved again on each iteration.
                        var _imageDownloadManager = Mvx.IoCProvider.Resolve<IImageDownloadManager>();
                        modulo.ImageByte = await _imageDownloadManager.GetByteArrayFromUrl(descuento.Imagen, 30000);
                    }
                    catch (Exception)
                    {
                        //error en descarga de imagen
                    }

                    list.Add(modulo);
                }
            }
            return list;
        }

        /// <summary>
        /// The command is created on first access and cached in its field, so every marketing
        /// module built above shares the same instance.
        /// </summary>
        public IMvxAsyncCommand<ModuloHomeProductoMarketingViewModel> ProductoMarketingSeleccionadoCommand => _productoMarketingSeleccionadoCommand ?? (_productoMarketingSeleccionadoCommand = new MvxAsyncCommand<ModuloHomeProductoMarketingViewModel>(async (tarjeta) => await this.ExecuteProductoMarketingSeleccionadoCommand(tarjeta), (tarjeta) => this.CanExecuteProductoMarketingSeleccionadoCommand(tarjeta)));
    }
}
