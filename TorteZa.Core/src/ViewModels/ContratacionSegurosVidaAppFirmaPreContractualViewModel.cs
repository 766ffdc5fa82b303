/*
 * Runs the pre-contractual signing step of a life insurance contracting wizard. Initialize starts
 * a questionnaire signing operation for the case id in the arguments and keeps the response. If
 * that start succeeds, it builds a FirmaIdentidadViewModel that reuses this view model's sign and
 * resend-SMS commands. When signing returns a result, the signature is sent to the insurance
 * manager to finish the operation. An accepted signature triggers a rate simulation, and the
 * simulation then picks the cannot-be-issued page, the questionnaire start page or the other
 * questionnaire page. A rejected start or finish leads to the error page, and a signing exception
 * finishes the operation with its error data through Firma.OnFinalizarFirmarError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Exceptions;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppFirmaPreContractualViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppFirmaPreContractualViewModelArgs>
    {
        /// <summary>
        /// Holds the start response for the later finish requests, which take their operation id
        /// from its IdOperacion. It is set only in InicializarOperacion, so both signing paths
        /// depend on that call having run first.
        /// </summary>
        FirmarCuestionarioSuscripcionIniciarResponse responseIniciar;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public ContratacionSegurosVidaAppFirmaPreContractualViewModel() : base() { }



        #region initialize

        /// <summary>
        /// IsBusy stays true for the whole start of the signing operation; any failure goes to
        /// HandleTalvotixError with the extra true flag.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await InicializarOperacion();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;

            }
        }

        #endregion

        #region Firma

        private FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Null until a successful start creates it. While it is null, CanExecuteFirmarCommand
        /// returns false, and SetProperty notifies bindings when InicializarOperacion assigns it.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get
            {
                return _firma;
            }
            set
            {
                SetProperty(ref _firma, value);
            }
        }

        private IMvxAsyncCommand _firmarCommand;

        public IMvxAsyncCommand FirmarCommand
        {
            // Created on first read and then cached. Because of that, the instance handed to Firma
            // in InicializarOperacion is the same one the view binds, and both see the same
            // can-execute check.
            get => _firmarCommand ??= new MvxAsyncCommand(async () =>
            {
                await ExecuteFirmarCommand();
            },
            () =>
            {
                return CanExecuteFirmarCommand();
            });
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // This text shows with the busy indicator while signing runs, and the finally
                // block clears it again.
                this.CargandoStr = GetLocalizedSharedText("CargandoLento");

                var operacionFirmaFinalizar = await Firma.Firmar();


                // A null result skips both the finish call and navigation, so the user stays on
                // this step.
                if (operacionFirmaFinalizar != null)
                {
                  await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
                
            }
            catch (FirmaIdentidadException firmaIdentidadException)
            {
                {
                    _log.LogDebug("Error firmando " + firmaIdentidadException.Message);

                    // A signing failure still carries finish data (error code, text, second
                    // factor, token). That data is sent to the manager as a finish request so the
                    // operation is closed with the error recorded.
                    ISegurosVidaManager _segurosVidaAppManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosVidaManager>();


                    // The request is built here, before the callback exists, so the callback only
                    // has to send it. Its operation id comes from responseIniciar, as in
                    // OnFinalizarFirmarOk.
                    var request = new FinalizarOperacionRequest
                    {
                        ErrorCode = firmaIdentidadException.OperacionFirmaFinalizar.ErrorCode,
                        ErrorText = firmaIdentidadException.OperacionFirmaFinalizar.ErrorText,                   
                        OperacionId = responseIniciar.IdOperacion.ToString(),
                        SegundoFactor = firmaIdentidadException.OperacionFirmaFinalizar.SegundoFactor,
                        Token = firmaIdentidadException.OperacionFirmaFinalizar.FirmaToken
                    };

                    // Firma receives the finish call as a delegate together with the title, and
                    // Firma decides when that delegate runs.
                    await Firma.OnFinalizarFirmarError(
                        async () =>
                        {
                            await _segurosVidaAppManager.FinalizarFirmaContratacion(request);
                        },
                        Title
                    );
                }

                return;
            }
            catch (Exception exception)
            {
                // Other exceptions go to HandleTalvotixError without the extra true flag that
                // Initialize passes.
                await HandleTalvotixError(exception);
                return;
            }
            finally
            {
                IsBusy = false;
                this.CargandoStr = String.Empty;
            }

        }

        private bool CanExecuteFirmarCommand()
        {
            // Disabled before a successful start, because Firma is still null. After that, the
            // result comes from Firma's own check.
            return Firma != null && Firma.CanExecuteFirmar();
        }




        public async Task InicializarOperacion()
        {
            // The case id passed into the wizard tells the manager which questionnaire signing to
            // start.
            var request = new FirmarCuestionarioSuscripcionIniciarRequest
            {
                CaseId = InputParameter.DatosSeguro.CaseId
            };

            ISegurosVidaManager _segurosVidaAppManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosVidaManager>();

            var response = await _segurosVidaAppManager.FirmarCuestionarioSuscripcionIniciar(request);

            // The response is stored before the error check, so the field is set even when the
            // error page follows.
            responseIniciar = response;

            // On error the user is sent to the error page and no Firma is created, so
            // FirmarCommand stays disabled.
            if (responseIniciar.Error)
            {
                bool navegacionSalir = await _navigationService.Navigate<ContratacionSegurosVidaAppErrorViewModel>();
            }
            else
            {
                // Only Error, Mensaje and UrlFirma go to the signing view model. The operation id
                // stays in responseIniciar for the finish requests.
                TorteZa.Core.Models.Jaltatix.OperacionFirmaIniciar operacionFirmaIniciar = new TorteZa.Core.Models.Jaltatix.OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };

                this.Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

                // The signing view's buttons are wired to this view model's commands, so pressing
                // them runs ExecuteFirmarCommand and ExecuteReenviarSMSCommand here. The commands
                // are assigned before InicializarFirma runs.
                this.Firma.FirmarCommand = FirmarCommand;
                this.Firma.ReenviarSMSCommand = ReenviarSMSCommand;

                await this.Firma.InicializarFirma();
            }

        }




        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                ISegurosVidaManager _segurosVidaAppManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosVidaManager>();

                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,                   
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                // The signature is finished with the manager. Only EstadoFirma Aceptada continues
                // to the simulation; any other state goes to the error page.
                var responseFinalizar = await _segurosVidaAppManager.FirmarCuestionarioSuscripcionFinalizar(request);

                if (responseFinalizar.EstadoFirma == EstadoFirmaCuestionarioSuscripcion.Aceptada)
                {
                    IsBusy = true;                   
                    // The step-4 analytics state is sent before the simulation. At this point
                    // ProcessTerm still holds whatever value the Flat arrived with.
                    this.FirmaFlat();
                   

                    // The rate is simulated again from the payment form and the insured amount
                    // converted to decimal. For example, an AmountValue of 50000 becomes 50000m.
                    var responseSimulacion = await _segurosVidaAppManager?.SimularTarifa(InputParameter.DatosSeguro.FormaPago, Convert.ToDecimal(InputParameter.DatosSeguro.ImporteAsegurar.AmountValue));

                    StatusSeguroVida? ConsultarTarificadorStatusCode = responseSimulacion.Status;

                    // A Rejected status ends the flow on the cannot-be-issued page with empty
                    // arguments.
                    if (ConsultarTarificadorStatusCode == StatusSeguroVida.Rejected)
                    {
                        ContratacionSegurosVidaAppNoEmitibleViewModelArgs parameter = new ContratacionSegurosVidaAppNoEmitibleViewModelArgs {};

                        await _navigationService.Navigate<ContratacionSegurosVidaAppNoEmitibleViewModel, ContratacionSegurosVidaAppNoEmitibleViewModelArgs>(parameter);
                    }
                    else
                    {
                        // Personal data comes from master data, and each field is read
                        // null-conditionally, so missing data leaves the field null. The birth
                        // date is formatted day/month/year; 5 March 1980 becomes "05/03/1980".
                        GetDatosMaestrosResponse datosMaestros =  await _segurosVidaAppManager?.GetDatosMaestros();
                        // Combines the simulation result (case id, questionnaire flag and URL,
                        // premiums, coverages) with the insured amount and payment form from the
                        // arguments. The result is the item that the next page receives.
                        var datosSeguroItemViewModel = new DatosSeguroItemViewModel
                        {
                            Nombre = datosMaestros?.DatosPersona?.Nombre,
                            Apellidos = datosMaestros?.DatosPersona?.Apellidos,
                            NIF = datosMaestros?.DatosPersona?.Nif,
                            FechaNacimiento = datosMaestros?.DatosPersona?.FechaNacimiento?.ToString("dd/MM/yyyy"),                           

                            CaseId = responseSimulacion.CaseId,
                            PrecisaCumplimentarCuestionario = responseSimulacion.PrecisaCumplimentarCuestionario,

                            UrlCuestionario = responseSimulacion.UrlCuestionario,
                            ImportePrima = new AmountViewModel(Convert.ToDouble(responseSimulacion?.Tarifa?.ImportePrima), "€"),
                            PrimaAnual = new AmountViewModel(Convert.ToDouble(responseSimulacion?.Tarifa?.PrimaAnual), "€"),

                            ImporteAsegurar = new AmountViewModel(InputParameter.DatosSeguro.ImporteAsegurar.AmountValue, "€"),
                            FormaPago = InputParameter.DatosSeguro.FormaPago,

                            Coberturas = responseSimulacion?.Tarifa?.Coberturas
                        };

                        // ProcessTerm is written into the Flat that is passed on to the next page.
                        // A PrecisaCumplimentarCuestionario of true stores "no tiene cuestionario
                        // de salud".
                        this.InputParameter.Flat.ProcessTerm = responseSimulacion.PrecisaCumplimentarCuestionario ? "no tiene cuestionario de salud" : "tiene cuestionario de salud";

                        // A true PrecisaCumplimentarCuestionario leads to the questionnaire start
                        // page, and false leads to the other questionnaire page. Both pages get
                        // the same item and Flat.
                        if (responseSimulacion.PrecisaCumplimentarCuestionario)
                        {
                            ContratacionSegurosVidaAppIniciarCuestionarioViewModelArgs parameter = new ContratacionSegurosVidaAppIniciarCuestionarioViewModelArgs()
                            {
                                DatosSeguro = datosSeguroItemViewModel,
                                Flat = this.InputParameter?.Flat
                            };

                            await _navigationService.Navigate<ContratacionSegurosVidaAppIniciarCuestionarioViewModel, ContratacionSegurosVidaAppIniciarCuestionarioViewModelArgs>(parameter);
                        }
                        else
                        {
                            ContratacionSegurosVidaAppConCuestionarioViewModelArgs parameter = new ContratacionSegurosVidaAppConCuestionarioViewModelArgs()
                            {
                                DatosSeguro = datosSeguroItemViewModel,
                                Flat = this.InputParameter?.Flat

                            };

                            await _navigationService.Navigate<ContratacionSegurosVidaAppConCuestionarioViewModel, ContratacionSegurosVidaAppConCuestionarioViewModelArgs>(parameter);
                        }
                        
                    }
                    responseSimulacion = null;
                }
                else
                {
                    bool navegacionSalir = await _navigationService.Navigate<ContratacionSegurosVidaAppErrorViewModel>();
                }
                _segurosVidaAppManager = null;
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
            finally
            {
                // Busy is cleared here also after navigation has completed or a handled error.
                IsBusy = false;
            }
        }

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Created on first read and cached. Each run flips ClaveFirmaVisible.
                return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        private IMvxCommand visualizarClaveFirmaCommand;

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                // Created on first read and cached. Each run flips ClaveSMSVisible.
                return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
            }
        }

        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get
            {
                return claveFirmaVisible;
            }
            set
            {
                // SetProperty raises a change notification only when the value actually differs.
                SetProperty(ref claveFirmaVisible, value);
            }
        }

        public bool ClaveSMSVisible
        {
            get
            {
                return claveSMSVisible;
            }
            set
            {
                SetProperty(ref claveSMSVisible, value);
            }
        }

        private IMvxAsyncCommand _reenviarSMSCommand;

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get => _reenviarSMSCommand ??= new MvxAsyncCommand(async () =>
            {
                await ExecuteReenviarSMSCommand();
            },
            () =>
            {
                return CanExecuteReenviarSMSCommand();
            });
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                await Task.Delay(100);

                // Resending is handed to Firma. Failures go to HandleTalvotixError, and busy is
                // cleared afterwards.
                await Firma.ReenviarSMS();

            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
            finally
            {
                IsBusy = false;

            }

        }

        private bool CanExecuteReenviarSMSCommand()
        {
            // Always enabled; errors are handled in ExecuteReenviarSMSCommand.
            return true;
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null. Analytics for this step are sent through FirmaFlat once the signature
            // is accepted.
            return null;

        }

        #endregion

        #region Omnitura
        /// <summary>
        /// Tracks step 4 of the simulation process as "en curso". It takes the transaction id,
        /// quantity, term and origin from the Flat and passes the transaction id to event 4, and it
        /// tolerates a null InputParameter or Flat.
        /// </summary>
        private void FirmaFlat()
        {
            TrackState(new DataLayerBuilder()
               .WithSubsections(
                   "seguros",
                   "simulacion seguro Ibervida Personal",
                   "4 firma")               
               .WithProductName("seguro Ibervida Personal")                    
               .WithProductType("seguros")                        
               .WithProductCode(string.Empty)     
               .WithTransactionID(InputParameter?.Flat?.TransactionId)
               .WithProcessStep("4")                               
               .WithProcessType("simulacion")                
               .WithProcessName("simulacion seguro Ibervida Personal")
               .WithProcessStatus("en curso")           
               .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)             
               .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
               .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)                 
               .WithEvent(4, InputParameter?.Flat?.TransactionId)
               .Build());
        }
        #endregion
    }
}
