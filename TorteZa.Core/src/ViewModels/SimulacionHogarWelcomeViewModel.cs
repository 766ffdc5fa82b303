/*
 * Runs the welcome step of the home insurance simulation wizard. Initialize shows a busy state,
 * loads the welcome image, and lists the signed-in user's saved simulations. It then keeps the
 * incoming PropiedadesFlat, or creates one, and records the analytics state. Selecting a saved
 * simulation fetches its full details, copies them into the shared datosSegurosHogar instance and
 * navigates to the budget screen. ContinuarCommand skips that path and opens the location screen
 * with only the flat, so a new simulation starts from scratch. _flat is only assigned near the end
 * of Initialize, so both commands and SimulacionHogarInicioFlat depend on Initialize having
 * reached that point.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionHogarWelcomeViewModel : BaseReturnableWizardViewModel<SimulacionHogarWelcomeViewModelArgs>
    {
        #region Atributos

        /// <summary>
        /// Reported as false to the wizard base class, which reads this flag.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        /// <summary>
        /// Analytics and process properties for the flow; the same object is forwarded to the next
        /// screen by both navigation commands.
        /// </summary>
        private PropiedadesFlat _flat;
        private bool _SimulacionVisible;
        private byte[] _rutaImagen;
        private List<SimulacionHogarListItemViewModel> _Simulaciones;
        private IMvxAsyncCommand<SimulacionHogarListItemViewModel> _seleccionarSimulacionGuardadaCommand;
        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// A single instance lives for the whole view model and is refilled on every selection of a
        /// saved simulation. Each mapping overwrites its fields rather than creating a new object,
        /// so any field not reassigned would keep the previous selection's value. For that reason
        /// the dog fields are reset explicitly before they are filled.
        /// </summary>
        DatosSegurosHogarItemViewModel datosSegurosHogar = new DatosSegurosHogarItemViewModel();
        #endregion

        #region Constructor
        public SimulacionHogarWelcomeViewModel()
        {
        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is cleared in the finally block, so the busy state ends even when loading
                // fails and the error handler runs.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                RutaImagen = await ObtenerImagen("segurohogarwelcome");
                // Saved simulations are loaded before _flat is assigned, so a failure here leaves
                // _flat unset and skips the analytics call as well.
                await LoadSimulacionGuardada();
                // With no input parameter, or a parameter whose Flat is null, a new flat is
                // created whose origin is marked as coming from contracting products.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat()
                { ProcessOrigin = "contratar productos" };
                // Must run after _flat is assigned, because it writes ProductName on it.
                SimulacionHogarInicioFlat();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds the saved-simulation list shown on the welcome screen, keeping only entries that
        /// belong to the signed-in user.
        /// </summary>
        private async Task LoadSimulacionGuardada()
        {
            List<SimulacionHogarListItemViewModel> Aux = new List<SimulacionHogarListItemViewModel>();
            var response = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerSimulacionesSeguroHogar();
            // A null or rejected response is not treated as an error: the list simply stays empty
            // and SimulacionVisible ends up false.
            if (response != null && (!response.Rejected))
            {
                if (response.Simulaciones != null && response.Simulaciones.Any())
                {
                    foreach (DatosBasicosSimulacionHogar info in response.Simulaciones)
                    {
                        // Keeps a simulation only when its Dni equals the NIF of the current
                        // App.Usuario, so entries for other holders returned by the service are
                        // dropped.
                        if (info.Dni == App.Usuario.NIF)
                        {
                            // FechaSimulacionStr uses the abbreviated month name and strips every
                            // period, because some cultures write abbreviated months with a
                            // trailing dot.
                            var SegurosItem = new SimulacionHogarListItemViewModel()
                            {
                                Nombre = GetLocalizedText("SeguroHogar"),
                                FechaEfecto = info.FechaEfecto,
                                FechaSimulacion = info.FechaSimulacion,
                                FechaEfectoStr = info.FechaEfecto.ToString("dd/MM/yyyy"),
                                FechaSimulacionStr = info.FechaSimulacion.ToString("dd/MMM/yyyy").Replace(".", ""),
                                IdOperacion = info.IdOperacion,
                                NIF = info.Dni
                            };
                            Aux.Add(SegurosItem);
                        }
                    }
                }
            }
            // Sorted by the DateTime FechaSimulacion rather than the formatted string, so the
            // newest simulation comes first whatever the culture's month spelling.
            Simulaciones = (Aux?.OrderByDescending(s => s.FechaSimulacion)).ToList();
            // True only when at least one simulation for this user survived the filter.
            SimulacionVisible = Simulaciones.Any();
        }

        #endregion

        #region Atributos
        public bool SimulacionVisible
        {
            get { return _SimulacionVisible; }
            set { SetProperty(ref _SimulacionVisible, value); }
        }

        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }
        public List<SimulacionHogarListItemViewModel> Simulaciones
        {
            get { return _Simulaciones; }
            set { SetProperty(ref _Simulaciones, value); }
        }
        public IMvxAsyncCommand<SimulacionHogarListItemViewModel> SeleccionarSimulacionGuardadaCommand
        {
            get
            {
                // The command is created on first access and then reused. Its can-execute check
                // always returns true, so the command is never disabled.
                return _seleccionarSimulacionGuardadaCommand ??= new MvxAsyncCommand<SimulacionHogarListItemViewModel>(async (SimulacionHogarListItemViewModel simulacion) => await ExecuteSeleccionarSimulacionGuardadaCommand(simulacion), (SimulacionHogarListItemViewModel simulacion) => CanExecuteSeleccionarSimulacionGuardadaCommand());
            }
        }
        /// <summary>
        /// Fetches the full saved simulation by its operation id, maps it into datosSegurosHogar
        /// and opens the budget screen. Any exception goes to the shared error handler, and IsBusy
        /// is cleared either way.
        /// </summary>
        private async Task ExecuteSeleccionarSimulacionGuardadaCommand(SimulacionHogarListItemViewModel simulacion)
        {
            try
            {
                IsBusy = true;
                var response = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerSimulacionSeguroHogar(simulacion.IdOperacion);
                await CargarDatosSeguroHogarSeleccionado(response);
                // Set after mapping so the budget screen receives the id of the saved simulation
                // it was loaded from.
                datosSegurosHogar.IdOperacionSimulacionGuardada = simulacion.IdOperacion;
                var navArgs = new SimulacionHogarPresupuestoViewModelArgs()
                {
                    Flat = _flat,
                    DatosSeguroHogar = datosSegurosHogar,
                };
                await _navigationService.Navigate<SimulacionHogarPresupuestoViewModel, SimulacionHogarPresupuestoViewModelArgs>(navArgs);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fills datosSegurosHogar from a saved-simulation response. Coded values are turned into
        /// key/description pairs by looking them up in the master data the manager returns.
        /// </summary>
        private async Task CargarDatosSeguroHogarSeleccionado(GetSimulacionSeguroHogarResponse response)
        {
            var segurosHogarManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();
            // The main insured person comes from the current user's profile, not from the saved
            // simulation.
            datosSegurosHogar.AseguradoPrincipal = await GetAseguradoPrincipal();
            var datosMaestros = await segurosHogarManager.ObtenerDatosMaestrosSeguroHogar();
            // SECCIÓN 1: DATOS ECONÓMICOS
            datosSegurosHogar.CapitalAsegurableContinenteTotalSegurValua = response.CapitalesAsegurados.CapitalPropuestoContinente;
            datosSegurosHogar.ValorContenido = (int) response.CapitalesAsegurados.Contenido;
            datosSegurosHogar.ValorContinente = (int)response.CapitalesAsegurados.Continente;
            // A null jewellery value is kept as null instead of being cast to zero.
            datosSegurosHogar.ValorJoyasDentroCajaFuerte = response.CapitalesAsegurados.JoyasDentro != null? (int?)response.CapitalesAsegurados.JoyasDentro : null;
            datosSegurosHogar.ValorJoyasFueraCajaFuerte = response.CapitalesAsegurados.JoyasFuera != null ? (int?)response.CapitalesAsegurados.JoyasFuera : null;
            datosSegurosHogar.ValorObjetosEspecial = (int)response.CapitalesAsegurados.ObjetosValorEspecial;

            // When master data is present but no key matches, FirstOrDefault yields a default pair
            // (default key, null description) rather than null. The nullable result is null only
            // when the master data or its list is null. The same holds for every lookup below.
            KeyValuePair<ResponsabilidadCivil, string>? garantiasResponsabilidadCivilGeneralCapitalAsegurado = datosMaestros?.ResponsabilidadesCiviles?.Where(r => r.Key == response?.CoberturasFijas?.ResponsabilidadCivil).FirstOrDefault();
            KeyValuePair<DanyosEsteticosContinente, string>? garantiasRecomposicionEsteticaCapitalAsegurado = datosMaestros?.DanyiosEsteticosContinente?.Where(r => r.Key == response?.CoberturasFijas?.RestauracionEstetica).FirstOrDefault();
            datosSegurosHogar.GarantiasResponsabilidadCivilGeneralCapitalAsegurado = garantiasResponsabilidadCivilGeneralCapitalAsegurado;
            datosSegurosHogar.GarantiasRecomposicionEsteticaCapitalAsegurado = garantiasRecomposicionEsteticaCapitalAsegurado;

            // SECCIÓN 2: COBERTURAS OPCIONALES
            datosSegurosHogar.DatosPerros = response.CoberturasOpcionales.DatosPerros;
            datosSegurosHogar.IndemnizacionAccidente = response.CoberturasOpcionales.IndemnizacionAccidente;
            datosSegurosHogar.GarantiasVehiculosEmbarcacionesGarajeNumero = response.CoberturasOpcionales.VehiculosEmbarcacionesGaraje;
            // Evaluates to true exactly when a vehicle/boat garage count is present, whatever that
            // count is.
            datosSegurosHogar.GarantiasVehiculosEmbarcacionesGaraje = response.CoberturasOpcionales.VehiculosEmbarcacionesGaraje.HasValue ? response.CoberturasOpcionales.VehiculosEmbarcacionesGaraje.HasValue : false;
            // The all-damage extension flag is true only if the coverage list contains the code
            // "10". Likewise, the personal accidents flag below is true only for the code "8".
            var coberturaTodoDano = response?.ListaCoberturas?.Where(c => c =="10")?.FirstOrDefault();
            datosSegurosHogar.GarantiasAmpliacionTodoDanoMaterial = (!string.IsNullOrEmpty(coberturaTodoDano)) ? true : false;
            var coberturaAccidentes = response?.ListaCoberturas?.Where(c => c == "8")?.FirstOrDefault();
            datosSegurosHogar.GarantiasAccidentesCorporales = (!string.IsNullOrEmpty(coberturaAccidentes)) ? true : false;

            // SECCIÓN 3: DATOS DE LA VIVIENDA
            datosSegurosHogar.AnoConstruccion = response.DatosVivienda.DatosGenerales.AnioConstruccion.ToString();
            datosSegurosHogar.AnoRehabilitacion = response.DatosVivienda.DatosGenerales.AnioRehabilitacion.ToString();
            datosSegurosHogar.MetrosConstruidosAnexos = response.DatosVivienda.DatosGenerales.MetrosAnexos;
            datosSegurosHogar.MetrosConstruidos = response.DatosVivienda.DatosGenerales.MetrosConstruidos;
            // Construction quality, building material, dwelling type and dwelling use are each
            // matched against their own master list by key.
            KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>? calidadConstruccion = datosMaestros?.CalidadesConstruccion?.Where(c => c.Key == response?.DatosVivienda?.DatosGenerales?.CalidadConstruccion)?.FirstOrDefault();
            datosSegurosHogar.CalidadConstruccion = calidadConstruccion;
            KeyValuePair<TipoConstruccion, string>? materialConstruccion = datosMaestros?.TiposConstruccion?.Where(c => c.Key == response?.DatosVivienda?.DatosGenerales?.TipoConstruccion)?.FirstOrDefault();
            datosSegurosHogar.MaterialConstruccion = materialConstruccion;
            KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>? tipoVivienda = datosMaestros?.TiposVivienda?.Where(c => c.Key == response?.DatosVivienda?.DatosGenerales?.TipoVivienda)?.FirstOrDefault();
            datosSegurosHogar.TipoVivienda = tipoVivienda;
            KeyValuePair<SegurValuaCommonDto.UsoViviendaDto, string>? usoVivienda = datosMaestros?.UsosVivienda?.Where(c => c.Key == response?.DatosVivienda?.DatosGenerales?.UsoVivienda)?.FirstOrDefault();
            datosSegurosHogar.UsoVivienda = usoVivienda;
            datosSegurosHogar.NumeroBanos = response.DatosVivienda.DatosGenerales.NumeroAseos;

            // SECCIÓN 4: MEDIDAS DE SEGURIDAD 
            datosSegurosHogar.TieneAlarma = response.DatosVivienda.MedidasSeguridad.AlarmaConectada;
            datosSegurosHogar.TieneCajaFuerte = response.DatosVivienda.MedidasSeguridad.CajaFuerte;
            datosSegurosHogar.TieneVigilancia24h = response.DatosVivienda.MedidasSeguridad.Vigilancia24H;
            datosSegurosHogar.TienePuertaBlindada = response.DatosVivienda.MedidasSeguridad.PuertaBlindada;
            KeyValuePair<TipoProteccionVentana, string>? proteccionVentanasBalcones = datosMaestros?.ProteccionesVentana?.Where(c => c.Key == response?.DatosVivienda?.MedidasSeguridad?.TipoProteccion)?.FirstOrDefault();
            datosSegurosHogar.ProteccionVentanasBalcones = proteccionVentanasBalcones;

            // Ubicación del seguro
            datosSegurosHogar.DomicilioTipoViaDescripcion = response.DatosVivienda.Ubicacion.TipoVia.Descripcion;
            datosSegurosHogar.DomicilioTipoViaCodigo = response.DatosVivienda.Ubicacion.TipoVia.Codigo;
            datosSegurosHogar.DomicilioNombreVia = response.DatosVivienda.Ubicacion.NombreVia;
            datosSegurosHogar.DomicilioNumero = response.DatosVivienda.Ubicacion.NumeroVia;
            datosSegurosHogar.DomicilioPiso = response.DatosVivienda.Ubicacion.RestoDomicilio;
            datosSegurosHogar.DomicilioCodigoPostal = response.DatosVivienda.Ubicacion.CodigoPostal;
            datosSegurosHogar.DomicilioPoblacion = response.DatosVivienda.Ubicacion.Localidad;
            datosSegurosHogar.DomicilioProvincia = response.DatosVivienda.Ubicacion.Provincia;
            datosSegurosHogar.DatosUbicacionSeleccionado = response.DatosVivienda.Ubicacion.DatosUbicacion;
            // Coberturas
            datosSegurosHogar.Coberturas = response?.ListaCoberturas?.ToList();

            // Modalidad
            datosSegurosHogar.FechaEfecto = response.Modalidad.FechaEfecto;
            datosSegurosHogar.FormaPagoSeleccionada = response.Modalidad.FormaDePago;
            datosSegurosHogar.PrimerRecibo = response.Modalidad.PrimerRecibo;
            datosSegurosHogar.ReciboSucesivo = response.Modalidad.ReciboSucesivo;
            datosSegurosHogar.TotalPoliza = response.Modalidad.TotalPoliza;

            // GARANTIAS
            KeyValuePair<ResponsabilidadCivilPerros, string>? garantiasRespCivilPerrosPeligrososCapitalAsegurado = datosMaestros?.ResponsabilidadesCivilesPerros?.Where(r => r.Key == response?.CoberturasOpcionales?.DatosPerros?.CapitalAsegurado).FirstOrDefault();
            datosSegurosHogar.GarantiasRespCivilPerrosPeligrososCapitalAsegurado = garantiasRespCivilPerrosPeligrososCapitalAsegurado;
            // The dog details list is null when any link in the chain to Informacion is null. Both
            // checks below handle that case.
            List<DatosPerro> resDatosPerros = response?.CoberturasOpcionales?.DatosPerros?.Informacion?.ToList();
            // All dog fields are cleared first, so a simulation without dogs does not inherit the
            // chip numbers of a previously selected simulation.
            datosSegurosHogar.GarantiasPrimerPerroNumeroChip = null;
            datosSegurosHogar.GarantiasPrimerPerroDescripcion = null;
            datosSegurosHogar.GarantiasRespCivilPerrosPeligrosos = false;
            datosSegurosHogar.GarantiasSegundoPerroNumeroChip = null;
            datosSegurosHogar.GarantiasSegundoPerroDescripcion = null;
            // A microchip equal to the literal text "null" counts as absent, just like a real
            // null. Only the first dog sets GarantiasRespCivilPerrosPeligrosos to true.
            if (resDatosPerros != null && resDatosPerros.Any() && resDatosPerros[0].Microchip != null && resDatosPerros[0].Microchip != "null")
            {
                datosSegurosHogar.GarantiasPrimerPerroNumeroChip = resDatosPerros[0].Microchip;
                datosSegurosHogar.GarantiasPrimerPerroDescripcion = resDatosPerros[0].Descripcion;
                datosSegurosHogar.GarantiasRespCivilPerrosPeligrosos = true;
            }
            // The second dog is filled only when the list has at least two entries and its chip is
            // present. This happens even if the first dog had no chip, in which case the flag
            // stays false.
            if (resDatosPerros != null && resDatosPerros.Any() && resDatosPerros.Count > 1 && resDatosPerros[1].Microchip != null && resDatosPerros[1].Microchip != "null")
            {
                datosSegurosHogar.GarantiasSegundoPerroNumeroChip = resDatosPerros[1].Microchip;
                datosSegurosHogar.GarantiasSegundoPerroDescripcion = resDatosPerros[1].Descripcion;
            }
        }
        #endregion

        #region Comandos

        #region CanExecuteSeleccionarSimulacionGuardadaCommand
        private bool CanExecuteSeleccionarSimulacionGuardadaCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Builds the main insured person from the user data returned by IUsuarioManager, splitting
        /// the surname text into a first surname and the rest.
        /// </summary>
        public async Task<AseguradoPrincipal> GetAseguradoPrincipal()
        {
            var usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
            var response = await usuarioManager.GetDatosUsuario();

            // Surname tokens of one character or less are dropped, so particles or initials do not
            // become a surname. For "de la Vega Ruiz" the kept tokens are "de", "la", "Vega",
            // "Ruiz". With no surname the list is empty.
            var apellidos = response?.DatosContacto?.Apellidos?.Split(' ')?.Where(w => w.Length > 1) ?? Enumerable.Empty<string>();
            // With no kept tokens, both surnames become a single space instead of an empty string.
            // For "de la Vega Ruiz", apellido1 is "de" and apellido2 is "la Vega Ruiz".
            var apellido1 = apellidos.Any() ? apellidos.ElementAt(0) : " ";
            var apellido2 = string.Join(" ", apellidos.Skip(1));

            // Direccion and Domicilio both take the contact address, and Localidad and Poblacion
            // both take the locality. Any Sexo value other than Mujer maps to Hombre in the
            // insurance contract enum.
            var aseguradoPrincipal = new AseguradoPrincipal()
            {
                Nombre = response?.DatosContacto?.Nombre,
                Apellido1 = apellido1,
                Apellido2 = !string.IsNullOrEmpty(apellido2) ? apellido2 : " ",
                Direccion = response?.DatosContacto?.Direccion,
                Domicilio = response?.DatosContacto?.Direccion,
                CodigoPostal = response?.DatosContacto?.CodigoPostal,
                FechaNacimiento = response.DatosContacto.FechaNacimiento.Value,
                Localidad = response?.DatosContacto?.Localidad,
                Poblacion = response?.DatosContacto?.Localidad,
                Provincia = response?.DatosContacto?.Provincia,
                Telefono = response?.DatosContacto?.Telefono,
                Sexo = response.DatosContacto.Sexo == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.Sexo.Mujer ? Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Sexo.Mujer : Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Sexo.Hombre,
            };
            return aseguradoPrincipal;
        }
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Created once and reused; its can-execute check always returns true.
                return _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
            }
        }
        /// <summary>
        /// Starts a new simulation by opening the location screen with only the flat, so no
        /// saved-simulation data is carried forward.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                SimulacionHogarUbicacionViewModelArgs navArgs = new SimulacionHogarUbicacionViewModelArgs()
                {
                    Flat = _flat
                };
                await _navigationService.Navigate<SimulacionHogarUbicacionViewModel, SimulacionHogarUbicacionViewModelArgs>(navArgs);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Going back closes this view model through the navigation service.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        /// <summary>
        /// Returns null, so this screen supplies no data layer through this method.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// ProductName is written before the builder reads it, so the tracked state carries "seguro
        /// de hogar" together with the flat's transaction id and origin.
        /// </summary>
        private void SimulacionHogarInicioFlat()
        {
            _flat.ProductName = "seguro de hogar";
            TrackState(new Services.AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("seguros", "seguro de hogar", "configura tu seguro", "", "", "")
                    .WithProcessType("simulacion")
                    .WithProcessName("simulacion seguro de hogar")
                    .WithProductName(_flat?.ProductName)
                    .WithTransactionID(_flat?.TransactionId)
                    .WithProcessOrigin(_flat?.ProcessOrigin)
                .Build());
        }
    }
}
