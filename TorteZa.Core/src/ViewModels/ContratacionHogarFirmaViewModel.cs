/*
 * Runs the signing step of a home insurance contracting wizard. Initialize builds an
 * IniciarSeguroHogarRequest from the wizard's DatosSeguroHogar and sends it to
 * ISegurosHogarManager. If that call succeeds, a FirmaIdentidadViewModel is created from the
 * returned signing URL, and this view model's sign and resend-SMS commands are wired into it. When
 * the user signs, FirmarCommand calls Firma.Firmar; a non-null result goes to OnFinalizarFirmarOk,
 * which calls FinalizarSeguroHogar with the operation id kept from the start response. It then
 * navigates to confirmation or to the error screen. Analytics states are recorded when the step
 * starts, on successful signing and on signing or finalization failures.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step whose input carries DatosSeguroHogar, the data gathered by earlier steps, and
    /// Flat, the analytics context. The signing state lives in Firma and responseIniciar, which
    /// Initialize fills in before any command can act.
    /// </summary>
    public class ContratacionHogarFirmaViewModel : BaseReturnableWizardViewModel<ContratacionHogarFirmaViewModelArgs>
    {
        public ContratacionHogarFirmaViewModel() : base()
        {

        }
        /// <summary>
        /// Marks this step as a non-returnable checkpoint; how that limits back navigation is
        /// decided by the base wizard class.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Order matters: base initialization runs first, then the start request, then the
        /// analytics state. An exception from InicializarOperacion skips tracking and goes to
        /// HandleTalvotixError with true. If the start response reports Error, the error screen is
        /// opened but tracking still runs.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
                // Besides tracking, this call writes Flat.ProcessQuantity, which the later success
                // state reads again.
                ContratacionSegurosHogarFirmaFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Set by InicializarOperacion and read by OnFinalizarFirmarOk for IdOperacion. Finalizing
        /// therefore depends on initialization having assigned it.
        /// </summary>
        private IniciarSeguroHogarResponse responseIniciar;
        /// <summary>
        /// Stays null until the start request succeeds, so anything reading Firma must allow for
        /// null.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            set
            {
                SetProperty(ref _firma, value);
            }
            get
            {
                return _firma;
            }
        }
        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Created once on first access. Whether it can run is delegated to Firma, and the same
        /// instance is handed to Firma during initialization.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??=
            new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); }, () => CanExecuteFirmarCommand());
        /// <summary>
        /// Signs through Firma and, on a non-null result, finalizes the operation. A
        /// FirmaIdentidadException still carries the signing outcome, so that path builds a
        /// finalize request from it and lets Firma drive the error handling. Any other exception is
        /// tracked and reported. The busy flag and loading text are always reset at the end.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                CargandoStr = GetLocalizedSharedText("ProcesandoSolicitud");
                // A null result means signing produced nothing to finalize, so the method just
                // falls through to the finally block.
                var operacionFirmaFinalizar = await Firma.Firmar();

                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException exFirma)
            {
                ContratacionSegurosHogarErrorFlat(exFirma);
                var _segurosHogarAppManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();
                // This request takes its OperacionId from the input's IdOperacionFirma, while the
                // success path uses responseIniciar.IdOperacion.
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = exFirma.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = exFirma.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.DatosSeguroHogar.IdOperacionFirma.ToString(),
                    SegundoFactor = exFirma.OperacionFirmaFinalizar.SegundoFactor,
                    Token = exFirma.OperacionFirmaFinalizar.FirmaToken,
                };
                // The finalize call is passed as a delegate, so FirmaIdentidadViewModel decides if
                // and when it runs, together with the screen title.
                await Firma.OnFinalizarFirmarError(async () => { await _segurosHogarAppManager.FinalizarSeguroHogar(request); }, Title);
            }
            catch (Exception ex)
            {
                ContratacionSegurosHogarErrorFlat(ex);
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
                // OnFinalizarFirmarOk sets CargandoStr but only clears IsBusy, so this line is
                // what empties the loading text on the success path too.
                CargandoStr = string.Empty;
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            // Comparing with true turns a null Firma, before initialization or after a failed
            // start, into false.
            return Firma?.CanExecuteFirmar() == true;
        }

        /// <summary>
        /// Reading the many nullable Value properties throws InvalidOperationException when a field
        /// was never filled. Initialize catches that and reports it. The helper methods below map
        /// wizard fields into the nested request objects.
        /// </summary>
        public async Task InicializarOperacion()
        {
            ISegurosHogarManager _segurosHogarAppManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();
            IniciarSeguroHogarRequest requestIniciarHogar =
               new IniciarSeguroHogarRequest
               {
                   IdOperacion = InputParameter.DatosSeguroHogar.IdOperacionFirma,
                   AseguradoPrincipal = InputParameter?.DatosSeguroHogar?.AseguradoPrincipal,
                   FechaEfecto = InputParameter.DatosSeguroHogar.FechaEfecto.Value,
                   FormaDePago = InputParameter.DatosSeguroHogar.FormaPagoSeleccionada.Value,
                   NumeroCuenta = InputParameter?.DatosSeguroHogar.NumeroCuenta,
                   PrimaTotal = InputParameter.DatosSeguroHogar.TotalPoliza,
                   ListaCoberturasOpcionales = InputParameter.DatosSeguroHogar.Coberturas,
                   RecibosSucesivos = InputParameter.DatosSeguroHogar.ReciboSucesivo,
                   CoberturasFijas = GetCoberturasFijas(),
                   CapitalesAsegurados = GetCapitalesAsegurados(),
                   DatosInmueble = GetDatosInmueble(),
                   UltimosDatos = GetUltimosDatos(),
                   CoberturasOpcionales = GetCoberturasOpcionales(),
                   EsPrecotizado = InputParameter.DatosSeguroHogar.EsPrecotizado ?? false,
                   NumeroPresupuesto = InputParameter?.DatosSeguroHogar.NumeroPresupuesto
               };
            responseIniciar = await _segurosHogarAppManager.IniciarSeguroHogar(requestIniciarHogar);
            // On an error response Firma is never created, so FirmarCommand stays unable to
            // execute on this screen.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<ContratacionHogarErrorViewModel>();
            }
            else
            {
                // Only reached when Error is false, so the signing component always receives a
                // non-error start result here.
                var operacionfirmaIniciar = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionfirmaIniciar, GetLocalizedText("Continuar"),GetLocalizedText("Firma"));
                // Handing over this view model's commands makes the signing component's buttons
                // run ExecuteFirmarCommand and ExecuteReenviarSMSCommand.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                // Firma is assigned before its own initialization, so bindings see the instance
                // even if InicializarFirma throws.
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Both fixed coverages send only the Key of their selected option, and each throws if no
        /// option was chosen.
        /// </summary>
        private CoberturasFijasDto GetCoberturasFijas()
        {
            return new CoberturasFijasDto()
            {
                ResponsabilidadCivil = InputParameter.DatosSeguroHogar.GarantiasResponsabilidadCivilGeneralCapitalAsegurado.Value.Key,
                RestauracionEstetica = InputParameter.DatosSeguroHogar.GarantiasRecomposicionEsteticaCapitalAsegurado.Value.Key
            };
        }

        /// <summary>
        /// Contenido and Continente are cast to decimal directly. Jewellery values keep null as
        /// null. Special-value objects default to 0 when null.
        /// </summary>
        private CapitalesAsegurados GetCapitalesAsegurados()
        {
            var capitalesAsegurados = new CapitalesAsegurados()
            {
                CapitalPropuestoContinente = InputParameter.DatosSeguroHogar.CapitalAsegurableContinenteTotalSegurValua,
                Contenido = (decimal)InputParameter.DatosSeguroHogar.ValorContenido,
                Continente = (decimal)InputParameter.DatosSeguroHogar.ValorContinente,
                JoyasDentro = InputParameter.DatosSeguroHogar.ValorJoyasDentroCajaFuerte == null ? null : ((decimal?)InputParameter.DatosSeguroHogar.ValorJoyasDentroCajaFuerte),
                JoyasFuera = InputParameter.DatosSeguroHogar.ValorJoyasFueraCajaFuerte == null ? null : ((decimal?)InputParameter.DatosSeguroHogar.ValorJoyasFueraCajaFuerte),
                ObjetosValorEspecial = InputParameter.DatosSeguroHogar.ValorObjetosEspecial == null ? 0 : (decimal)(int)InputParameter.DatosSeguroHogar.ValorObjetosEspecial,
            };

            return capitalesAsegurados;
        }

        /// <summary>
        /// Maps building data, security measures and address into the request's property block.
        /// </summary>
        private DatosInmuebleHogar GetDatosInmueble()
        {
            short? anioRecontruccion = null;
            // A null or empty rehabilitation year is sent as null. A non-numeric or out-of-range
            // string makes short.Parse throw, e.g. "1990" gives 1990 but "abc" throws
            // FormatException.
            if (!string.IsNullOrEmpty(InputParameter.DatosSeguroHogar.AnoRehabilitacion))
            {
                anioRecontruccion = short.Parse(InputParameter.DatosSeguroHogar.AnoRehabilitacion);
            }

            return new DatosInmuebleHogar()
            {
                DatosGenerales = new DatosVivienda()
                {
                    AnioConstruccion = Convert.ToInt16(InputParameter.DatosSeguroHogar.AnoConstruccion),
                    AnioRehabilitacion = anioRecontruccion,
                    CalidadConstruccion = InputParameter.DatosSeguroHogar.CalidadConstruccion.Value.Key,
                    MetrosAnexos = InputParameter.DatosSeguroHogar.MetrosConstruidosAnexos,
                    MetrosConstruidos = InputParameter.DatosSeguroHogar.MetrosConstruidos.Value,
                    NumeroAseos = InputParameter.DatosSeguroHogar.NumeroBanos.Value,
                    TipoConstruccion = InputParameter.DatosSeguroHogar.MaterialConstruccion.Value.Key,
                    TipoVivienda = InputParameter.DatosSeguroHogar.TipoVivienda.Value.Key,
                    UsoVivienda = InputParameter.DatosSeguroHogar.UsoVivienda.Value.Key,
                },
                MedidasSeguridad = new MedidasSeguridad()
                {
                    AlarmaConectada = InputParameter.DatosSeguroHogar.TieneAlarma.Value,
                    CajaFuerte = InputParameter.DatosSeguroHogar.TieneCajaFuerte.Value,
                    Vigilancia24H = InputParameter.DatosSeguroHogar.TieneVigilancia24h.Value,
                    PuertaBlindada = InputParameter.DatosSeguroHogar.TienePuertaBlindada.Value,
                    TipoProteccion = InputParameter.DatosSeguroHogar.ProteccionVentanasBalcones.Value.Key
                },
                Ubicacion = new Ubicacion()
                {
                    CodigoPostal = InputParameter.DatosSeguroHogar.DomicilioCodigoPostal,
                    DatosUbicacion = InputParameter.DatosSeguroHogar.DatosUbicacionSeleccionado,
                    Provincia = InputParameter.DatosSeguroHogar.DomicilioProvincia,
                    TipoVia = new()
                    {
                        Codigo = InputParameter.DatosSeguroHogar.DomicilioTipoViaCodigo,
                        Descripcion = InputParameter.DatosSeguroHogar.DomicilioTipoViaDescripcion,
                    },
                    NombreVia = InputParameter.DatosSeguroHogar.DomicilioNombreVia,
                    NumeroVia = InputParameter.DatosSeguroHogar.DomicilioNumero,
                    RestoDomicilio = InputParameter.DatosSeguroHogar.DomicilioPiso,
                    Localidad = InputParameter.DatosSeguroHogar.DomicilioPoblacion
                }
            };
        }

        private UltimosDatos GetUltimosDatos()
        {
            return new UltimosDatos()
            {
                EntidadBeneficiaria = InputParameter.DatosSeguroHogar.DomicilioPrestamoEntidad,
                NumeroPrestamo = InputParameter.DatosSeguroHogar.DomicilioPrestamoNumero
            };
        }

        /// <summary>
        /// Dog liability data is sent only when a capital was chosen and its key is not Indefinido;
        /// otherwise DatosPerros stays null.
        /// </summary>
        private CoberturasOpcionalesDto GetCoberturasOpcionales()
        {
            CoberturaDatosPerrosDto opcionales = null;
            if ((InputParameter?.DatosSeguroHogar?.GarantiasRespCivilPerrosPeligrososCapitalAsegurado.HasValue) == true)
            {
                if (InputParameter?.DatosSeguroHogar.GarantiasRespCivilPerrosPeligrososCapitalAsegurado.Value.Key != ResponsabilidadCivilPerros.Indefinido)
                {
                    opcionales = new CoberturaDatosPerrosDto
                    {
                        CapitalAsegurado = InputParameter.DatosSeguroHogar.GarantiasRespCivilPerrosPeligrososCapitalAsegurado.Value.Key,
                        Informacion = GetInfoPerros(InputParameter?.DatosSeguroHogar)
                    };
                }
            }
            
            return new CoberturasOpcionalesDto()
            {
                DatosPerros = opcionales,
                IndemnizacionAccidente = InputParameter.DatosSeguroHogar?.IndemnizacionAccidente,
                VehiculosEmbarcacionesGaraje = InputParameter.DatosSeguroHogar?.GarantiasVehiculosEmbarcacionesGarajeNumero == 0 ? null : InputParameter.DatosSeguroHogar?.GarantiasVehiculosEmbarcacionesGarajeNumero,
            };
        }

        /// <summary>
        /// Returns null when the dangerous-dogs flag is unset or false. Otherwise it returns a list
        /// of up to two dogs, where each dog needs both a non-empty chip number and a non-empty
        /// description. For example, if only the first dog has both fields, the list holds one
        /// entry; if neither does, the list is empty but not null.
        /// </summary>
        public IEnumerable<DatosPerro> GetInfoPerros(DatosSegurosHogarItemViewModel datosSegurosHogar)
        {
            if (datosSegurosHogar.GarantiasRespCivilPerrosPeligrosos.HasValue)
            {
                if (datosSegurosHogar.GarantiasRespCivilPerrosPeligrosos.Value)
                {
                    var listPerros = new List<DatosPerro>();
                    if (!string.IsNullOrEmpty(datosSegurosHogar.GarantiasPrimerPerroNumeroChip) && !string.IsNullOrEmpty(datosSegurosHogar.GarantiasPrimerPerroDescripcion))
                    {
                        DatosPerro perro = new DatosPerro()
                        {
                            Descripcion = datosSegurosHogar.GarantiasPrimerPerroDescripcion,
                            Microchip = datosSegurosHogar.GarantiasPrimerPerroNumeroChip
                        };
                        listPerros.Add(perro);
                    }
                    if (!string.IsNullOrEmpty(datosSegurosHogar.GarantiasSegundoPerroNumeroChip) && !string.IsNullOrEmpty(datosSegurosHogar.GarantiasSegundoPerroDescripcion))
                    {
                        DatosPerro perro = new DatosPerro()
                        {
                            Descripcion = datosSegurosHogar.GarantiasSegundoPerroDescripcion,
                            Microchip = datosSegurosHogar.GarantiasSegundoPerroNumeroChip
                        };
                        listPerros.Add(perro);
                    }

                    return listPerros;
                }
            }

            return null;
        }
        /// <summary>
        /// Finalizes a successful signature using the operation id from the start response. A
        /// Firmada state tracks success and opens confirmation. Any other state tracks the response
        /// message as an error and opens the error screen. Exceptions are tracked and reported
        /// without rethrowing.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;
                CargandoStr = GetLocalizedText("Procesando");
                ISegurosHogarManager _segurosHogarAppManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();
                var finalizarOperacionRequest = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken,
                };
                var response = await _segurosHogarAppManager.FinalizarSeguroHogar(finalizarOperacionRequest);
                if (response.EstadoFirma == EstadoFirma.Firmada)
                {
                    ContratacionSegurosHogarFirmaOkFlat();
                    // Flat is passed on so the confirmation step keeps the same transaction id and
                    // process quantity.
                    ContratacionHogarConfirmacionViewModelArgs confirmarArgs = new ContratacionHogarConfirmacionViewModelArgs { DatosSeguroHogar = InputParameter?.DatosSeguroHogar, Flat = InputParameter?.Flat };
                    await _navigationService.Navigate<ContratacionHogarConfirmacionViewModel, ContratacionHogarConfirmacionViewModelArgs>(confirmarArgs);
                }
                else
                {
                    // Uses the string overload, so the service's message text becomes the tracked
                    // error label.
                    ContratacionSegurosHogarErrorFlat(response.Mensaje);
                    await _navigationService.Navigate<ContratacionHogarErrorViewModel>();
                }

            }
            catch (Exception ex)
            {
                ContratacionSegurosHogarErrorFlat(ex);
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }


        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            // Created lazily once; toggles whether the signing key is shown in clear text.
            get { return visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand); }
        }
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            // Created lazily once; toggles whether the SMS code is shown in clear text.
            get { return visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand); }
        }
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        private IMvxAsyncCommand _reenviarSMSCommand;
        /// <summary>
        /// Created lazily once and always executable, because its can-execute check returns true.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ??=
              new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }, () => CanExecuteReenviarSMSCommand());
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // IsBusy is already set during this 100 ms wait, which runs before the resend
                // starts.
                await Task.Delay(100);
                // Firma is dereferenced without a null check, so a call before successful
                // initialization throws. That exception is handled in the catch below.
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                // Resend failures are reported but, unlike signing failures, are not sent to
                // analytics.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        /// <summary>
        /// Supplies no data-layer dictionary; this step records analytics through explicit
        /// TrackState calls instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records step 2, still in progress, with event 2. It first stores TotalPoliza formatted
        /// with two decimals in Flat.ProcessQuantity, e.g. 345.5 becomes "345.50" with
        /// culture-dependent separators. The success state reuses that stored value.
        /// </summary>
        public void ContratacionSegurosHogarFirmaFlat()
        {
            // Flat is dereferenced directly on the left side, so a null Flat throws here even
            // though the right side uses null-conditional access.
            InputParameter.Flat.ProcessQuantity = InputParameter?.DatosSeguroHogar?.TotalPoliza.ToString("N2");

            TrackState(new DataLayerBuilder()
                        .WithSubsections("seguros", "seguro de hogar", "2 firma", "", "", "")
                        .WithProductName("seguro de hogar")
                        .WithProductType("seguros")
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .WithProcessStep("2")
                        .WithProcessType("contratacion")
                        .WithProcessName("contratacion seguro de hogar")
                        .WithProcessStatus("en curso")
                        .WithProcessQuantity(InputParameter.Flat.ProcessQuantity)
                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .WithEvent(2, InputParameter?.Flat?.TransactionId).Build());
        }

        /// <summary>
        /// Records step 3, completed, with event 13, reusing the ProcessQuantity stored when
        /// signing started.
        /// </summary>
        private void ContratacionSegurosHogarFirmaOkFlat()
        {
            TrackState(new DataLayerBuilder()
                    .WithSubsections("seguros", "seguro de hogar", "3 operacion ok", "", "", "")
                    .WithProductName("seguro de hogar")
                    .WithProductType("seguros")
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessStep("3")
                    .WithProcessType("contratacion")
                    .WithProcessName("contratacion seguro de hogar")
                    .WithProcessStatus("completado")
                    .WithProcessQuantity(InputParameter.Flat.ProcessQuantity)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(13, InputParameter?.Flat?.TransactionId).Build());
        }

        /// <summary>
        /// Puts the raw message both in the page content type, prefixed with "error:", and in the
        /// fourth subsection.
        /// </summary>
        private void ContratacionSegurosHogarErrorFlat(string ex)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType($"error:" + ex)
                .WithSubsections("seguros", "seguro de hogar", "error", ex, "", "")
                .WithProductName("seguro de hogar")
                .WithProductType("seguros")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessType("contratacion")
                .WithProcessName("contratacion seguro de hogar").Build());
        }

        /// <summary>
        /// Same error state as the string overload, but the type and message are derived from the
        /// exception through DataLayerBuilder helpers.
        /// </summary>
        private void ContratacionSegurosHogarErrorFlat(Exception ex)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType($"error:" + DataLayerBuilder.GetErrorType(ex))
                .WithSubsections("seguros", "seguro de hogar", "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
                .WithProductName("seguro de hogar")
                .WithProductType("seguros")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessType("contratacion")
                .WithProcessName("contratacion seguro de hogar").Build());
        }

    }

    /// <summary>
    /// Navigation argument type holding only DatosSeguroHogar; it has no Flat, unlike the
    /// confirmation arguments built above.
    /// </summary>
    public class ContratacionHogarResumenViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSeguroHogar { get; set; }

    }
}
