/*
 * Presents the budget step of a home-insurance simulation. Initialize turns the incoming
 * DatosSeguroHogar into euro amounts, a payment-form text, the effective date and a list of fixed
 * cover descriptions, then tracks analytics step 8 as completed. Four commands branch from here.
 * Contracting, viewing the operation data and saving each pass the same DatosSeguroHogar and Flat
 * forward; saving leads to a confirmation or an error screen depending on the manager's Rejected
 * flag. The fourth command only opens the covers PDF. Cancel and back share one path: after
 * confirmation it shows a survey page when the insurance manager supplies a URL and otherwise
 * closes the wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Its arguments are built by the continue command of SimulacionHogarProteccionDatosViewModel,
    /// which copies Flat and the insurance data into them.
    /// </summary>
    public class SimulacionHogarPresupuestoViewModel : BaseReturnableWizardViewModel<SimulacionHogarPresupuestoViewModelArgs>
    {
        #region Properties
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        private string _FechaEfecto;
        private AmountViewModel _PrimerRecibo;
        /// <summary>
        /// Set together with _ReciboSucesivo only for quarterly or half-yearly payment; for any
        /// other payment form both stay null.
        /// </summary>
        private string _ReciboSucesivoTitulo;

        private AmountViewModel _ReciboSucesivo;
        private AmountViewModel _TotalPoliza;
        private string _FormaPago;
        private IEnumerable<string> _Coberturas;
        #endregion

        #region Constructors
        public SimulacionHogarPresupuestoViewModel()
        {

        }
        #endregion

        #region Overrides
        /// <summary>
        /// Fills every display property from the input arguments, loads the fixed covers and sends
        /// the "completed" analytics state; any failure goes to HandleTalvotixError with true as
        /// its second argument.
        /// </summary>
        public async override Task Initialize()
        {
            // The base initialization runs outside the try block, so an exception thrown there is
            // not handled by the catch below.
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                PrimerRecibo = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroHogar?.PrimerRecibo), AmountViewModel.EURO_SIGN);

                // Only quarterly and half-yearly payments get a successive-receipt line; each
                // branch picks its own localized title but reads the same ReciboSucesivo amount.
                if(InputParameter?.DatosSeguroHogar?.FormaPagoSeleccionada == FormaPagoSeguroHogar.Trimestral)
                {
                    ReciboSucesivoTitulo = GetLocalizedText("RecibosTrimestrales");
                    ReciboSucesivo = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroHogar?.ReciboSucesivo), AmountViewModel.EURO_SIGN);
                }
                else if (InputParameter?.DatosSeguroHogar?.FormaPagoSeleccionada == FormaPagoSeguroHogar.Semestral)
                {
                    ReciboSucesivoTitulo = GetLocalizedText("RecibosSemestrales");
                    ReciboSucesivo = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroHogar?.ReciboSucesivo), AmountViewModel.EURO_SIGN);
                }

                TotalPoliza = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroHogar?.TotalPoliza), AmountViewModel.EURO_SIGN);
                // The enum name of the selected payment form is inserted into the localized
                // format; a null selection inserts an empty string.
                FormaPago = string.Format(GetLocalizedText("FormaPago"), InputParameter?.DatosSeguroHogar?.FormaPagoSeleccionada?.ToString());

                // Formats as two-digit day, two-digit month and four-digit year; a missing date
                // leaves FechaEfecto null.
                FechaEfecto = InputParameter?.DatosSeguroHogar?.FechaEfecto?.ToString("dd/MM/yyyy");

                // Unlike the lines above, this chain has no null checks, so a missing
                // DatosSeguroHogar or UsoVivienda raises an exception that the catch passes to
                // HandleTalvotixError; the Key of the dwelling use is what the manager receives.
                var respuesta = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerCoberturasFijasSeguroHogar(InputParameter.DatosSeguroHogar.UsoVivienda.Value.Key);
                // Select is deferred, so the descriptions are read when the view enumerates
                // Coberturas; a null response or summary leaves the list null.
                Coberturas = respuesta?.ResumenCoberturas?.Select(c => c.Descripcion);


                // Reached only when every step above succeeded, so the completed state is tracked
                // only for a fully loaded budget.
                SimulacionHogarCompletadoFlat();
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

        #endregion

        #region Properties Getters/Setters

        public string FechaEfecto
        {
            get => _FechaEfecto;
            set => SetProperty(ref _FechaEfecto, value);
        }
        public AmountViewModel PrimerRecibo
        {
            get => _PrimerRecibo;
            set => SetProperty(ref _PrimerRecibo, value);
        }
        public string ReciboSucesivoTitulo
        {
            get => _ReciboSucesivoTitulo;
            set => SetProperty(ref _ReciboSucesivoTitulo, value);
        }
        public AmountViewModel ReciboSucesivo
        {
            get => _ReciboSucesivo;
            set => SetProperty(ref _ReciboSucesivo, value);
        }
        public AmountViewModel TotalPoliza
        {
            get => _TotalPoliza;
            set => SetProperty(ref _TotalPoliza, value);
        }
        public string FormaPago
        {
            get => _FormaPago;
            set => SetProperty(ref _FormaPago, value);
        }
        public IEnumerable<string> Coberturas
        {
            get => _Coberturas;
            set => SetProperty(ref _Coberturas, value);
        }

        #endregion

        #region Commands

        private IMvxAsyncCommand _ContratarCommand;
        /// <summary>
        /// Created on first access and then reused; CanExecuteContratarCommand returns true, so
        /// this class never disables the command.
        /// </summary>
        public IMvxAsyncCommand ContratarCommand => _ContratarCommand ??= new MvxAsyncCommand(
            async () => await ExecuteContratarCommand(),
            () => CanExecuteContratarCommand());
        private async Task ExecuteContratarCommand()
        {
            try
            {
                // IsBusy stays true for the whole awaited navigation and is cleared in finally
                // even if navigation throws.
                IsBusy = true;

                ContratacionHogarViewModelArgs viewModelArgs = new ContratacionHogarViewModelArgs()
                {
                    DatosSeguroHogar = InputParameter?.DatosSeguroHogar,
                    Flat = InputParameter?.Flat
                };

                // The contract screen gets references to the same DatosSeguroHogar and Flat this
                // screen received.
                await _navigationService.Navigate<ContratacionHogarViewModel, ContratacionHogarViewModelArgs>(viewModelArgs, cancellationToken: CancellationToken.None);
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
        private bool CanExecuteContratarCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _verCoberturasCommand;
        public IMvxAsyncCommand VerCoberturasCommand => _verCoberturasCommand ??= new MvxAsyncCommand(
            async () => await ExecuteVerCoberturasCommand(),
            () => CanExecuteVerCoberturasCommand());
        private async Task ExecuteVerCoberturasCommand()
        {
            try
            {
                // Uses IsBusyDocumento rather than IsBusy, so the document download has its own
                // busy flag.
                IsBusyDocumento = true;

                // Master data is requested on every tap; when it or its covers URL is null,
                // nothing is opened and no error is shown.
                var respuestaMaestros = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerDatosMaestrosSeguroHogar();

                if (respuestaMaestros != null && respuestaMaestros.UrlDocumentoCoberturas != null)
                {
                    // The file name ends with the current day as ddMMyyyy, so opening the PDF on
                    // different days yields differently named files.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(respuestaMaestros.UrlDocumentoCoberturas, "Coberturas Seguro Hogar_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Coberturas Seguro Hogar");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteVerCoberturasCommand()
        {
            return true;
        }


        private IMvxAsyncCommand _verDatosOperacionCommand;
        public IMvxAsyncCommand VerDatosOperacionCommand => _verDatosOperacionCommand ??= new MvxAsyncCommand(
            async () => await ExecuteVerDatosOperacionCommand(),
            () => CanExecuteVerDatosOperacionCommand());
        private async Task ExecuteVerDatosOperacionCommand()
        {
            try
            {
                IsBusy = true;

                ContratacionHogarVerDatosViewModelArgs viewModelArgs = new ContratacionHogarVerDatosViewModelArgs()
                {
                    DatosSeguroHogar = InputParameter?.DatosSeguroHogar,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<ContratacionHogarVerDatosViewModel, ContratacionHogarVerDatosViewModelArgs>(viewModelArgs, cancellationToken: CancellationToken.None);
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
        private bool CanExecuteVerDatosOperacionCommand()
        {
            return true;
        }


        private IMvxAsyncCommand _GuardarSimulacionCommand;
        public IMvxAsyncCommand GuardarSimulacionCommand => _GuardarSimulacionCommand ??= new MvxAsyncCommand(
            async () => await ExecuteGuardarSimulacionCommand(),
            () => CanExecuteGuardarSimulacionCommand());
        private async Task ExecuteGuardarSimulacionCommand()
        {
            try
            {
                IsBusy = true;

                // A null response makes the Rejected check below throw, and that exception goes to
                // HandleTalvotixError.
                var respuesta = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().GuardarProyectoSeguroHogar(InputParameter?.DatosSeguroHogar);

                // A save that is not rejected continues to the confirmation screen with the same
                // data; a rejected one goes to the error screen, which receives no arguments.
                if(!respuesta.Rejected)
                {
                    SimulacionHogarConfirmacionViewModelArgs viewModelArgs = new SimulacionHogarConfirmacionViewModelArgs()
                    {
                        DatosSeguroHogar = InputParameter?.DatosSeguroHogar,
                        Flat = InputParameter?.Flat
                    };

                    await _navigationService.Navigate<SimulacionHogarConfirmacionViewModel, SimulacionHogarConfirmacionViewModelArgs>(viewModelArgs, cancellationToken: CancellationToken.None);
                }
                else
                {
                    await _navigationService.Navigate<SimulacionHogarErrorViewModel>(cancellationToken: CancellationToken.None);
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
        private bool CanExecuteGuardarSimulacionCommand()
        {
            return true;
        }

        #endregion

        #region Methods
        public async override Task<bool> OnCancelRequested()
        {
            // When the dialog returns false, the method goes straight to returning false and the
            // wizard stays open.
            if (await _navigationService.ShowConfirmationDialogAsync
                (GetLocalizedText("EstasSeguroCancelar"),
                GetLocalizedText("EstasSeguro"),
                GetLocalizedText("Salir"),
                GetLocalizedText("Cancelar")))
            {
                try
                {
                    IsBusy = true;
                    // A non-empty survey URL for home insurance replaces the plain close, and the
                    // survey screen's navigation result becomes the cancel result.
                    string url = await Mvx.IoCProvider.Resolve<ISegurosManager>().GetOpinator(TipoSeguro.Hogar);
                    if (!string.IsNullOrEmpty(url))
                    {
                        ContratacionesSeguroOpinatorViewModelArgs viewModelArgs = new ContratacionesSeguroOpinatorViewModelArgs()
                        {
                            Title = Title,
                            Url = url
                        };
                        var cancel = await _navigationService.Navigate<ContratacionesSeguroOpinatorViewModel, ContratacionesSeguroOpinatorViewModelArgs>(viewModelArgs);
                        return cancel;
                    }
                    // Without a URL the wizard is closed through a CloseWizardPresentationHint,
                    // and that call's result is returned.
                    var closed = await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                    return closed;
                }
                catch (Exception ex)
                {
                    // After the error is handled the wizard is still closed, so a confirmed cancel
                    // tries to leave the flow even when the survey lookup fails.
                    await HandleTalvotixError(ex);
                    var closed = await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                    return closed;
                }
                finally
                {
                    IsBusy = false;
                }
            }
            return false;
        }
        public override Task OnBackNavigation()
        {
            // Back is handled as a cancel request; the Task<bool> is returned as a plain Task, so
            // the bool does not reach the caller.
            return OnCancelRequested();
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null; the analytics state for this screen is sent by
            // SimulacionHogarCompletadoFlat.
            return default;
        }

        private void SimulacionHogarCompletadoFlat()
        {
            DataLayerBuilder dataLayer = new DataLayerBuilder();
            // Reports step 8 with status completado; the transaction id from Flat is sent as the
            // transaction and also with event 13, and any null Flat value is passed on as null.
            dataLayer.WithSubsections("seguros", "seguro de hogar", "8 presupuesto del seguro", "", "", "")
            .WithProductType("seguros")
            .WithProcessStep("8")
            .WithProcessType("simulacion")
            .WithProcessStatus("completado")
            .WithProcessName("simulacion seguro de hogar")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithEvent(13, InputParameter?.Flat?.TransactionId);
            TrackState(dataLayer.Build());
        }


        #endregion
    }
}
