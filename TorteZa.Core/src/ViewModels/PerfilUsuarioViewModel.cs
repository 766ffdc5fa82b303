/*
 * Builds and drives the user-profile screen: it collects the links the current user may see into
 * titled sections and turns a selected link into navigation, a command, or a GDPR set-up prompt.
 * Initialize first runs the async checks that set the private visibility flags, and only then
 * builds the sections, because the General section reads those flags. Each link is kept only when
 * the user's login type, the operation rules in the operations manager and the configuration allow
 * it. Selections arrive through EnlaceSeleccionSelectedCommand, which dispatches on the link's
 * action type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Consentimientos;
using TorteZa.Core.JaltatixManagers.Gdpr;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Profile screen view model; the section list it exposes is rebuilt on each Initialize call
    /// from App.Usuario and the operation rules.
    /// </summary>
    public class PerfilUsuarioViewModel : BaseViewModel
    {

        private readonly IGdprManager _gdprManager;
        private readonly IUserManager _userManager;
        private readonly INotificacionesManager _notificacionesManager;
        /// <summary>
        /// The field initializer resolves an instance from the container, but the constructor
        /// assigns the injected one over it, so every method uses the injected instance.
        /// </summary>
        private readonly IOperativasManager _operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();
        private readonly IConfiguracionManager _configManager;
        /// <summary>
        /// Backing field for GroupedItems; it stays null until Initialize builds the sections, and
        /// is left unchanged if Initialize throws first.
        /// </summary>
        private List<EnlaceGroup> _GroupedItems;
        private IMvxCommand _enlaceSeleccionSelectedCommand;
        /// <summary>
        /// These private flags carry results from the async checks in Initialize to the synchronous
        /// section builders; they are only read in BuildSeccionGeneral.
        /// </summary>
        private bool _esContratoDefectoModoConsultas { get; set; }
        private bool _visibleProteccionDatos { get; set; }
        private bool _tieneConsentimientoVida { get; set; }
        private bool _tieneConsentimientoTGSS { get; set; }
        /// <summary>
        /// The configuration manager is taken from the IoC container instead of the parameter list;
        /// the other three dependencies come in through the constructor.
        /// </summary>
        public PerfilUsuarioViewModel(IGdprManager gdprManager, IUserManager userManager,
            INotificacionesManager notificacionesManager, IOperativasManager operativasManager)
        {
            _gdprManager = gdprManager;
            _userManager = userManager;
            _notificacionesManager = notificacionesManager;
            _configManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
            _operativasManager = operativasManager;        
        }

        public override void Prepare() => base.Prepare();

        /// <summary>
        /// Sets the title and busy state, runs the contract and consent checks, then builds
        /// GroupedItems. Any exception goes to HandleTalvotixError, and IsBusy is cleared in
        /// finally on both success and failure.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title = GetLocalizedText(nameof(Title));
                IsBusy = true;
                // obtenemos si el contrato es de solo consultas
                _visibleProteccionDatos = true;

                // Only read-only users get the contract check, so every other login type keeps
                // data protection visible, because the flag was set to true just above.
                if (App.Usuario != null && App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta)
                {
                    await VarificarContratoSoloConsultas();
                }

                // The consent list is fetched only when the TGSS profile rule is allowed; without
                // this call _tieneConsentimientoTGSS stays false and the TGSS link is not offered.
                if (App.Usuario != null && _operativasManager.ReglaPermitada(TipoOperativa.PantallaPerfil_ConsentimientosTGSS))
				{
                    await VerificarConsentimento();					
				}
				// This must run after the two checks above, because the General section reads
				// _visibleProteccionDatos and _tieneConsentimientoTGSS while it is being built.
				var enlacesSecciones = GetEnlacesPerfil();

                var gruposPerfil = new List<EnlaceGroup>();

                // GetEnlacesPerfil as written always returns a list with at least the General
                // section, so this branch runs whenever no exception was thrown earlier.
                if (enlacesSecciones != null)
                {
                    foreach (var enlacesSeccion in enlacesSecciones)
                    {
                        gruposPerfil.Add(new EnlaceGroup(enlacesSeccion.Orden, enlacesSeccion.Titulo, enlacesSeccion.Enlaces));
                    }
                    GroupedItems = gruposPerfil;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
		/// <summary>
		/// Sets _tieneConsentimientoTGSS to true when any available consent has the TGSS type. It
		/// never sets the flag back to false, and a null response, a null list, an empty list or
		/// null entries leave it as it was.
		/// </summary>
		private async Task VerificarConsentimento()
		{
			var consentimientos = await Mvx.IoCProvider.Resolve<IConsentimientosManager>().GetConsentimientosDisponibles();

			if (consentimientos != null && consentimientos.Consentimientos != null && consentimientos.Consentimientos.Any())
			{
				foreach (var consentimiento in consentimientos.Consentimientos)
				{
					if (consentimiento != null)
					{
						// TipoConsentimiento is compared as an integer, so the enum is cast to int
						// to match the value in the response.
						if (consentimiento.TipoConsentimiento == (int)TipoConsentimiento.TGSS)
						{
                            _tieneConsentimientoTGSS = true;
						}
					}
				}
			}
		}
		/// <summary>
		/// For read-only users, decides whether data protection stays visible. It starts three
		/// independent requests (user data, contracts, and products filtered by the employment plan
		/// type), then waits for all of them together.
		/// </summary>
		private async Task VarificarContratoSoloConsultas()
		{
			var usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
			var contratosManager = Mvx.IoCProvider.Resolve<IContratosManager>();
			var datosUsuarioTask = usuarioManager.GetDatosUsuario();
			var contratosTask = contratosManager.GetContratos();
			var posicionManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
			var posicionGlobalTask = posicionManager.ObtenerProductosPorTipo(new string[] { "Inversion_PLANES_EMPLEO" });

			// WhenAll waits for all three tasks; if any of them fails, the exception propagates to
			// Initialize's catch. The awaits below only read results that are already complete.
			await Task.WhenAll(datosUsuarioTask, contratosTask, posicionGlobalTask);

			var datosUsuario = await datosUsuarioTask;
			var getContratos = await contratosTask;
			var posicionGlobal = await posicionGlobalTask;
			// The flag is true only when the contract list exists and is empty. Example: an empty
			// Contratos gives Any() == false, so true; a null response or a null Contratos gives
			// null == false, which is false.
			_esContratoDefectoModoConsultas = getContratos?.Contratos?.Any() == false;

			if (_esContratoDefectoModoConsultas)
			{
				// With no contracts, the data protection links stay visible only if the user has
				// at least one employment plan and a non-blank contact phone. A single plan with
				// an empty phone hides them.
				_visibleProteccionDatos = posicionGlobal != null &&
                 posicionGlobal.Inversion != null && posicionGlobal.Inversion.PlanesEmpleo != null &&
                 posicionGlobal.Inversion.PlanesEmpleo.Count() > 0 && !string.IsNullOrWhiteSpace(datosUsuario.DatosContacto.Telefono);
			}
		}

		/// <summary>
		/// Assembles the sections in display order: General always comes first, then Claves,
		/// Personalizacion, Ayuda and SobreLaApp, each added only if it has links. Every section
		/// and link passes 0 as its order, so the order of this list is the only order set here.
		/// </summary>
		private List<EnlaceSeccion> GetEnlacesPerfil()
        {
            var secciones = new List<EnlaceSeccion>()
            {
                BuildSeccionGeneral(),
            };
            // Read-only and business users never get the keys section, even if its rules are
            // allowed.
            if (App.Usuario.TipoUsuario != TipoDeLogin.ParticularSoloConsulta && App.Usuario.TipoUsuario != TipoDeLogin.Negocio)
            {
                var claves = BuildSeccionClaves();
                if (claves.Enlaces != null && claves.Enlaces.Any())
                {
                    secciones.Add(claves);
                }
            }

            // Personalization can come out empty, for example for a read-only user who fails every
            // other condition, and is then left out.
            var personalizacion = BuildSeccionPersonalizacion();
            if (personalizacion.Enlaces != null && personalizacion.Enlaces.Any())
            {
                secciones.Add(personalizacion);
            }
            var ayuda = BuildSeccionAyuda();
            if (ayuda.Enlaces != null && ayuda.Enlaces.Any())
            {
                secciones.Add(ayuda);
            }
            var sobreLaApp = BuildSeccionSobreLaApp();
            if (sobreLaApp.Enlaces != null && sobreLaApp.Enlaces.Any())
            {
                secciones.Add(sobreLaApp);
            }
            return secciones;
        }


        /// <summary>
        /// Always starts with the MisDatos link; each further link needs both a login-type
        /// condition and an operation rule, and some also need the flags set in Initialize.
        /// </summary>
        private EnlaceSeccion BuildSeccionGeneral()
        {
            var listaEnlaces = new List<Enlace>
            {
                new Enlace(0, GetLocalizedText("MisDatos"), GetLocalizedText("MisDatosDescripcion"), "laf_icon_user",
                            new Accion(TipoAccion.InternalPage, "MisDatos", "app:MisDatos", null))
            };

            if (App.Usuario != null)
            {
                // The GDPR consents link is offered to particular users, to non-minor family users
                // and to read-only users, and only while data protection is visible.
                if (App.Usuario.TipoUsuario == TipoDeLogin.Particular || (App.Usuario.TipoUsuario == TipoDeLogin.Familias && !App.Usuario.EsMenorFamilia) || App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta)
                {
                    if (_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_GdprModificacionFinalidades) && _visibleProteccionDatos)
                    {
                        listaEnlaces.Add(new Enlace(0, GetLocalizedText("Consentimientos"), GetLocalizedText("Consentimientos"), "icon_document_inverse",
                             new Accion(TipoAccion.InternalPage, "GdprModificacionFinalidades", "app:GdprModificacionFinalidades", null)));
                    }
                }
            }

            // The TGSS consents link is only for particular users; it also needs the consent found
            // in VerificarConsentimento and the visibility flag.
            if (App.Usuario != null && App.Usuario.TipoUsuario == TipoDeLogin.Particular && _operativasManager.ReglaPermitada(TipoOperativa.PantallaPerfil_ConsentimientosTGSS))
            {
                if(_visibleProteccionDatos && _tieneConsentimientoTGSS)
				{
                    listaEnlaces.Add(new Enlace(0, GetLocalizedText("ConsentimientosTGSS"), GetLocalizedText("ConsentimientosTGSS"), "icon_document_inverse",
                                 new Accion(TipoAccion.InternalPage, "ConsentimientosTGSS", "app:ConsentimientosTGSS", null)));
				}				
            }

			if (App.Usuario != null)
            {
                if (App.Usuario.TipoUsuario == TipoDeLogin.Particular || (App.Usuario.TipoUsuario == TipoDeLogin.Familias && !App.Usuario.EsMenorFamilia))
                {
                    // This link reuses the TGSS rule and needs _tieneConsentimientoVida, which is
                    // read here in addition to the login type and visibility conditions.
                    if (_operativasManager.ReglaPermitada(TipoOperativa.PantallaPerfil_ConsentimientosTGSS) && _visibleProteccionDatos && _tieneConsentimientoVida)
                    {
                        listaEnlaces.Add(new Enlace(0, GetLocalizedText("ConsentimientosTalvotixVida"), GetLocalizedText("Consentimientos Talvotix VIda"), "icon_document_inverse",
                             new Accion(TipoAccion.InternalPage, "ConsentimientosTalvotixVida", "app:ConsentimientosTalvotixVida", null)));
                    }
                }
            }
            if (App.Usuario != null && App.Usuario.TipoUsuario == TipoDeLogin.Negocio)
            {
                if (_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_CondicionesUsoNegocio))
                {
                    listaEnlaces.Add(new Enlace(0, GetLocalizedText("CondicionesUsoIBDN"), GetLocalizedText("CondicionesUsoIBDN"), "icon_document_inverse",
                    new Accion(TipoAccion.InternalPage, "CondicionesUsoNegocio", "app:CondicionesUsoNegocio", null)));
                }
                }
            if (App.Usuario != null && App.Usuario.TipoUsuario == TipoDeLogin.Familias)
            {
                if (_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_CondicionesUsoFamilias))
                {
                    listaEnlaces.Add(new Enlace(0, GetLocalizedText("CondicionesUsoFamilias"), GetLocalizedText("CondicionesUsoFamilias"), "icon_document_inverse",
                    new Accion(TipoAccion.InternalPage, "CondicionesUsoFamilias", "app:CondicionesUsoFamilias", null)));
                }
                }  
            if (App.Usuario != null)
            {
                if (App.Usuario.TipoUsuario == TipoDeLogin.Particular || App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta || (App.Usuario.TipoUsuario == TipoDeLogin.Familias && !App.Usuario.EsMenorFamilia))
                {
                    if (_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_MisContratos))
                    {
                        listaEnlaces.Add(new Enlace(0, GetLocalizedText("Contratos"), GetLocalizedText("ContratosDescripcion"), "laf_icon_mis_contratos",
                                     new Accion(TipoAccion.InternalPage, "Contratos", "app:ContratosUsuario", null)));
                    }
                }
            }

            if (App.Usuario != null)
            {
                if (App.Usuario.TipoUsuario == TipoDeLogin.Particular || App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                {
                    if (_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_CambiarContrato))
                    {
                        // Changing contract makes sense only with several contracts: 2 contracts
                        // show the link, 1 or a null list does not.
                        if (App.Usuario.Contratos != null && App.Usuario.Contratos.Count() > 1)
                        {
                            listaEnlaces.Add(new Enlace(0, GetLocalizedText("CambiarContrato"), GetLocalizedText("CambiarContrato"), "laf_icon_cambiar_contrato",
                                      new Accion(TipoAccion.InternalPage, "CambiarContrato", "app:CambiarContrato", null)));
                        }
                    }
                }
            }

            // This link carries a DesarrollosOCommand action with AbrirPdfPrivacidadCommand, so
            // selecting it runs that command instead of navigating by page name.
            if (App.Usuario != null && App.Usuario.EsUsuarioParticularConPermisosOperacion())
            {
                if (_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_ProteccionDatos))
                {
                    listaEnlaces.Add(new Enlace(0, GetLocalizedText("ProteccionDeDatos"), GetLocalizedText("ProteccionDeDatos"), "laf_icon_proteccion_datos",
                             new Accion(TipoAccion.DesarrollosOCommand, "ProteccionDeDatos", "ProteccionDeDatos", AbrirPdfPrivacidadCommand)));
                }
            }

            if (App.Usuario != null)
            {
                if (App.Usuario.TipoUsuario == TipoDeLogin.Particular || App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                {
                    if (_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_ProductosMIFID))
                    {
                        listaEnlaces.Add(new Enlace(0, GetLocalizedText("ProductosMIFID"), GetLocalizedText("ProductosMIFIDDescripcion"), "icon_productos_mifid_inverse",
                            new Accion(TipoAccion.InternalPage, "ProductosMIFID", "app:ProductosMIFID", null)));
                    }
                }
            }
            return new EnlaceSeccion(0, GetLocalizedText("General"), listaEnlaces);
        }

        /// <summary>
        /// Personalization links; most depend on EsUsuarioParticularConPermisosOperacion or on the
        /// login type, and some are also hidden in the public office environment.
        /// </summary>
        private EnlaceSeccion BuildSeccionPersonalizacion()
        {
            var listaEnlaces = new List<Enlace>();
            if (App.Usuario != null && App.Usuario.EsUsuarioParticularConPermisosOperacion())
            {
                if (_operativasManager.ReglaPermitada(TipoOperativa.General_MisFinanzas))
                {
                    listaEnlaces.Add(new Enlace(0, GetLocalizedText("MisFinanzas"), GetLocalizedText("MisFinanzasDescripcion"), "ic_mis_finanzas_menu",
                             new Accion(TipoAccion.InternalPage, "MisFinanzas", "app:ConfiguracionGeneralMisFinanzas", null)));
                }
            }
            // Notification configuration is also hidden when GetEntornoOficinaPublica reports the
            // public office environment.
            if (App.Usuario != null && App.Usuario.EsUsuarioParticularConPermisosOperacion() && !_configManager.GetEntornoOficinaPublica())
            {
                if (_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_ConfigurarNotificaciones))
                {
                    listaEnlaces.Add(new Enlace(0, GetLocalizedText("ConfigurarNotificaciones"), GetLocalizedText("ConfigurarNotificacionesDescripcion"), "laf_icon_notificaciones",
                             new Accion(TipoAccion.InternalPage, "ConfigurarNotificaciones", "app:ConfigurarNotificaciones", null)));
                }
            }

            if (App.Usuario != null)
            {
                if (App.Usuario.TipoUsuario == TipoDeLogin.Particular || App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta || App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                {
                    listaEnlaces.Add(new Enlace(0, GetLocalizedText("RenombrarYOrdenarCuentas"), GetLocalizedText("RenombrarYOrdenarCuentasDescripcion"), "laf_icon_renombrar_ordenar",
                             new Accion(TipoAccion.InternalPage, "RenombrarProductos", "app:ReordenarProductos", null)));
                }
            }

            // Device management needs four things: demo mode off, a particular or family user, the
            // rule allowed, and a profile whose MostrarFido is true outside the public office
            // environment.
            if (!ApiSettings.ModoDemoActivo && App.Usuario != null)
            {
                if (App.Usuario.TipoUsuario == TipoDeLogin.Particular || App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                {
                    if (_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_ListaGestionDispositivos))
                    {
                        if (App.Usuario.Perfil != null && App.Usuario.Perfil.MostrarFido && !_configManager.GetEntornoOficinaPublica())
                        {
                                listaEnlaces.Add(new Enlace(0, GetLocalizedText("GestionDispositivos"), GetLocalizedText("GestionDispositivosDescripcion"), "laf_icon_gestion_dispositivos",
                                         new Accion(TipoAccion.InternalPage, "GestionDispositivosListado", "app:GestionDispositivosListadoViewModel", null)));
                        }
                    }
                }
            }

            // Inside this block, operability and limits links are only for particular users, while
            // the discreet mode link is for both particular and family users.
            if (App.Usuario != null)
            {
                if (App.Usuario.TipoUsuario == TipoDeLogin.Particular || App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                {
                    if (App.Usuario.TipoUsuario == TipoDeLogin.Particular)
                    {
                        if (_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_ConfiguracionGeneralGestionOperabilidad))                    {
                            listaEnlaces.Add(new Enlace(0, GetLocalizedText("GestionOperabilidad"), GetLocalizedText("GestionOperabilidad"), "icon_gestion_inverse",
                                        new Accion(TipoAccion.InternalPage, "GestionOperabilidad", "app:ConfiguracionGeneralGestionOperabilidad", null)));
                        }

                        if (_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_ConfiguracionGeneralLimitesYCanales))
                        {
                            listaEnlaces.Add(new Enlace(0, GetLocalizedText("LimitesYCanales"), GetLocalizedText("LimitesYCanales"), "icon_settings_inverse",
                                     new Accion(TipoAccion.InternalPage, "LimitesYCanales", "app:ConfiguracionGeneralLimitesYCanales", null)));
                        }
                }
                
                if(_operativasManager.ReglaPermitada(TipoOperativa.PerfilUsuario_ConfiguracionGeneralModoDiscreto))
                {
                        listaEnlaces.Add(new Enlace(0, GetLocalizedText("ModoDiscreto"), GetLocalizedText("ModoDiscreto"), "icon_eye_hide",
                                     new Accion(TipoAccion.InternalPage, "ModoDiscreto", "app:ConfiguracionGeneralModoDiscreto", null)));
                }
                }
            }
            // The featured operations link is added for every login type except read-only; its
            // label is the literal text instead of a localized key, and its description is empty.
            if(App.Usuario.TipoUsuario != TipoDeLogin.ParticularSoloConsulta)
			{
                listaEnlaces.Add(new Enlace(0, "Configurar Op. destacadas", string.Empty, "laf_icon_star",
                             new Accion(TipoAccion.InternalPage, "EditarOperacionesDestacadas", "app:EditarOperacionesDestacadas", null)));
            }
            return new EnlaceSeccion(0, GetLocalizedText("Personalizacion"), listaEnlaces);
        }

        /// <summary>
        /// Each of the three key links depends only on its own operation rule; if none is allowed,
        /// the section is empty and GetEnlacesPerfil drops it.
        /// </summary>
        private EnlaceSeccion BuildSeccionClaves()
        {
            var listaEnlaces = new List<Enlace>();
            if (_operativasManager.ReglaPermitada(TipoOperativa.CuentaUsuario_CambiarClaveDeAcceso))
            {
                listaEnlaces.Add(new Enlace(0, GetLocalizedText("CambiarClaveAcceso"), GetLocalizedText("CambiarClaveAccesoDescripcion"), "icon_key_inverse",
            new Accion(TipoAccion.InternalPage, "CambiarClaveAcceso", "app:CambiarClaveAcceso", null)));
            }
            if (_operativasManager.ReglaPermitada(TipoOperativa.CuentaUsuario_CambiarClaveDeFirma))
            {
                listaEnlaces.Add(new Enlace(0, GetLocalizedText("CambiarClaveFirma"), GetLocalizedText("CambiarClaveFirmaDescripcion"), "icon_signature_inverse",
                             new Accion(TipoAccion.InternalPage, "CambiarClaveFirma", "app:CambiarClaveFirma", null)));
            }
            if (_operativasManager.ReglaPermitada(TipoOperativa.CuentaUsuario_OlvideMiClaveDeFirma))
            {
                listaEnlaces.Add(new Enlace(0, GetLocalizedText("OlvidarClaveFirma"), GetLocalizedText("OlvidarClaveFirmaDescripcion"), "laf_icon_olvide_clave_firma",
                                 new Accion(TipoAccion.InternalPage, "OlvidarClaveFirma", "app:OlvidaClaveFirma", null)));
            }
            return new EnlaceSeccion(0, GetLocalizedText("Claves"), listaEnlaces );
        }

        /// <summary>
        /// Two fixed links: an ExternalWeb action with a fixed address for FAQs and an internal
        /// page. The section therefore always has links and is always shown.
        /// </summary>
        private EnlaceSeccion BuildSeccionAyuda()
        {
            var listaEnlaces = new List<Enlace>
            {
                new Enlace(0, GetLocalizedText("AyudaPreguntasFrecuentes"), GetLocalizedText("AyudaPreguntasFrecuentesDescripcion"), "icon_preguntas_frecuentes",
                            new Accion(TipoAccion.ExternalWeb, "FaqPreguntasFrecuentes", "https://www.bank.example/info-app/preguntas-frecuentes/", null)),
                new Enlace(0, GetLocalizedText("AyudaAsiDeFacil"), GetLocalizedText("AyudaAsiDeFacilDescripcion"), "laf_icon_asi_de_facil",
                            new Accion(TipoAccion.InternalPage, "AsiDeFacil", "app:AsiDeFacil", null)),
            };
            return new EnlaceSeccion(0, GetLocalizedText("Ayuda"), listaEnlaces);
        }

        private EnlaceSeccion BuildSeccionSobreLaApp()
        {
            // The rating link is an external web address with App.Usuario.NICI appended as the id
            // query value, so App.Usuario must be set when this runs.
            var listaEnlaces = new List<Enlace>
            {
                new Enlace(0, GetLocalizedText("ValoraLaApp"), GetLocalizedText("ValoraLaAppDescripcion"), "laf_icon_star",
                            new Accion(TipoAccion.ExternalWeb, "SobreLaApp", $"https://www.opinator.com/opi/ValoraApp?id={App.Usuario.NICI}", null))
            };

            return new EnlaceSeccion(0, GetLocalizedText("SobreLaApp"), listaEnlaces);
        }

        /// <summary>
        /// Bound list of sections; setting it through SetProperty lets bound views be notified of
        /// the new groups.
        /// </summary>
        public List<EnlaceGroup> GroupedItems
        {
            get { return _GroupedItems; }
            set { SetProperty(ref _GroupedItems, value); }
        }

        

        /// <summary>
        /// Created lazily and cached in the field; CanExecute only accepts Enlace items, so other
        /// objects are rejected before execution.
        /// </summary>
        public IMvxCommand EnlaceSeleccionSelectedCommand => _enlaceSeleccionSelectedCommand ?? (
            _enlaceSeleccionSelectedCommand = new MvxCommand<object>(async item => await ExecuteEnlaceSeleccionSelectedCommand(item),
            item => CanExecuteEnlaceSeleccionSelectedCommand(item)));

        /// <summary>
        /// Runs a selected link. Command actions execute their attached command; all other actions
        /// navigate, except MisDatos, which may be redirected to the GDPR welcome flow first.
        /// Errors go to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteEnlaceSeleccionSelectedCommand(object item)
        {
            try
            {
                if (item is Enlace enlace)
                {
                    if (enlace?.Accion != null)
                    {
                        if (enlace.Accion.Tipo == TipoAccion.DesarrollosOCommand)
                        {
                            // The attached command is cast to MvxAsyncCommand and awaited; in this
                            // view model only the data protection link builds this action type.
                            await (enlace.Accion.CommandToExecute as MvxAsyncCommand).ExecuteAsync();
                        }
                        else
                        {
                            // On iOS the title is cleared before leaving the screen; other
                            // platforms keep it.
                            if (App.IsiOS()) Title = string.Empty;

                            // For MisDatos with these user types: if no GDPR purpose is accepted
                            // and the user confirms the dialog, the GDPR welcome screen opens
                            // instead. If the user cancels, execution falls through and MisDatos
                            // opens normally.
                            if (enlace.Accion.Texto == "MisDatos" && (App.Usuario?.TipoUsuario == TipoDeLogin.Particular
                            || (App.Usuario?.TipoUsuario == TipoDeLogin.Familias && !App.Usuario.EsMenorFamilia) || App.Usuario?.TipoUsuario == TipoDeLogin.ParticularSoloConsulta))
                            {
                                bool aceptado = await NingunaFinalidadGdprAceptada();

                                if (aceptado)
                                {
                                    aceptado = await UsuarioAceptaCompletarConfiguracionGdpr();
                                }

                                if (aceptado)
                                {
                                    await _navigationService.Navigate<GdprWelcomeViewModel>();
                                    return;
                                }
                            }

                            // Generic navigation receives the link title, action type, value and
                            // text; internal pages use their app: value and external ones a web
                            // address.
                            Navigate(enlace.Titulo, enlace.Accion.Tipo, enlace.Accion.Valor, enlace.Accion.Texto);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Returns true when no purpose is accepted. Any of the four consents in a state other than
        /// DENEGADO counts as accepted; for example, all four DENEGADO gives false, and the method
        /// returns true.
        /// </summary>
        private async Task<bool> NingunaFinalidadGdprAceptada()
        {
            bool algunaFinalidadAceptada = false;

            try
            {
                GdprObtenerEstadoResponse estadoActual = await _gdprManager.ObtenerFormulario();

                // If the call or any property access throws, the empty catch leaves
                // algunaFinalidadAceptada false, so the method returns true and the GDPR prompt is
                // shown.
                algunaFinalidadAceptada = (
                    estadoActual.Consentimientos.RecibirPublicidadTalvotix != GdprEstadoConsentimiento.DENEGADO ||
                    estadoActual.Consentimientos.CesionDatosTalvotix != GdprEstadoConsentimiento.DENEGADO ||
                    estadoActual.Consentimientos.RecibirPublicidadOtrasEmpresas != GdprEstadoConsentimiento.DENEGADO ||
                    estadoActual.Consentimientos.CesionDatosOtrasEmpresas != GdprEstadoConsentimiento.DENEGADO);
            }
            catch (Exception)
            {
            }

            return !algunaFinalidadAceptada;
        }

        /// <summary>
        /// Returns the result of the confirmation dialog, using the screen title together with
        /// localized accept and cancel labels.
        /// </summary>
        private async Task<bool> UsuarioAceptaCompletarConfiguracionGdpr() => await _navigationService.ShowConfirmationCustomDialogAsync(message: GetLocalizedText("CompletarConfiguracionGdprMessage"), title: Title, okText: GetLocalizedSharedText("Aceptar"), cancelText: GetLocalizedSharedText("Cancelar"));

        private bool CanExecuteEnlaceSeleccionSelectedCommand(object item) => item is Enlace;

        private IMvxAsyncCommand _abrirPdfPrivacidadCommand;
        /// <summary>
        /// Lazily created once; the data protection link in BuildSeccionGeneral carries this
        /// instance, so it must already exist when that section is built.
        /// </summary>
        public IMvxAsyncCommand AbrirPdfPrivacidadCommand => _abrirPdfPrivacidadCommand ?? (_abrirPdfPrivacidadCommand = new MvxAsyncCommand(AbrirPdfPrivacidadCommandExecute));

        /// <summary>
        /// Opens the fixed privacy web page as an ExternalWeb navigation with a literal title.
        /// </summary>
        private async Task AbrirPdfPrivacidadCommandExecute()
        {
            string url = "https://www.bank.example/privacidad/castellano";

            Navigate("Protección de datos", TipoAccion.ExternalWeb, url);
        }

        private IMvxAsyncCommand _abrirAppStoreCommand;
        public IMvxAsyncCommand AbrirAppStoreCommand => _abrirAppStoreCommand ?? (_abrirAppStoreCommand = new MvxAsyncCommand(AbrirAppStoreCommandExecute));

        /// <summary>
        /// Resolves the deep link service on each run and asks it to open the store review page.
        /// </summary>
        private async Task AbrirAppStoreCommandExecute()
        {
            var deepLinkService = Mvx.IoCProvider.Resolve<IDeepLinkService>();
            deepLinkService.OpenAppStoreReview();
        }
        /// <summary>
        /// Decides where notification configuration leads: a remembered user with a PFM session and
        /// accepted terms goes to the welcome or listing screen; every other case shows an alert.
        /// </summary>
        internal void HandleNavigationToConfigurarNotificaciones()
        {
            if (App.RememberUser != null)
            {
                // A remembered user without a PFM session gets a service-unavailable error and
                // goes no further.
                if (!App.Usuario.PfmLogado)
                {
                    _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorServicioNoDisponible"), GetLocalizedSharedText("ErrorTitle"), null);
                    return;
                }

                if (_notificacionesManager.GetCondicionesServicioMisFinanzasAceptada())
                {
                    // First-time configuration goes to the welcome screen; otherwise the existing
                    // notification list is shown.
                    if (_notificacionesManager.NecesitaPrimeraConfiguracionNotificacionesPfm())
                    {
                        _navigationService.Navigate<NotificacionesConfigurarWelcomeViewModel>();
                    }
                    else
                    {
                        _navigationService.Navigate<NotificacionesConfigurarListadoViewModel>();
                    }
                }
                else
                {
                    var message = GetLocalizedText("AvisoMisFinanzasNoAceptadasMensaje");
                    var title = GetLocalizedText("AvisoMisFinanzasNoAceptadasTitulo");
                    _navigationService.ShowAlertDialogAsync(message, title, GetLocalizedSharedText("Aceptar"));
                }
            }
            else
            {
                // Without a remembered user, notification configuration is refused with its own
                // alert.
                var message = GetLocalizedText("AvisoUsuarioNoRecordadoMensaje");
                var title = GetLocalizedText("AvisoUsuarioNoRecordadoTitulo");
                _navigationService.ShowAlertDialogAsync(message, title, GetLocalizedSharedText("OK"));
            }
        }

        /// <summary>
        /// Analytics data layer for this screen: two named subsection levels and four empty ones.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new DataLayerBuilder()
                .WithSubsections("otras pantallas", "principal de perfil", "", "", "", "")
                .Build();
        }
    }
}
