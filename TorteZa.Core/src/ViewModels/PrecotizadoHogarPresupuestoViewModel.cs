/*
 * Shows the pre-quoted home-insurance budget as one wizard step and lets the user continue to
 * contracting, open the coverage PDF, view the operation data, or cancel. Initialize reads the
 * DatosSegurosHogarItemViewModel carried in the args, formats its amounts, frequency and date into
 * bindable properties, then fetches fixed coverages and master data from ISegurosHogarManager. The
 * contract and view-data commands forward the same DatosSeguroHogar object and Flat to the next
 * screen, while the coverage command opens a PDF. Back navigation goes through the same
 * confirmation as cancelling, and busy flags are raised around the async work and reset in finally
 * blocks.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for this screen; DatosSeguroHogar must carry the quote amounts,
    /// FormaPagoSeleccionada, FechaEfecto and UsoVivienda, since Initialize reads their values.
    /// </summary>
    public class PrecotizadoHogarPresupuestoViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSeguroHogar { get; set; }
    }
    public class PrecotizadoHogarPresupuestoViewModel : BaseReturnableWizardViewModel<PrecotizadoHogarPresupuestoViewModelArgs>
    {
        /// <summary>
        /// Backing fields for the bindable properties below; the shown code assigns them only
        /// through SetProperty, so bound views are notified.
        /// </summary>
        private string _FechaEfecto;
        private AmountViewModel _PrimerRecibo;
        private string _ReciboSucesivoTitulo;
        private AmountViewModel _ReciboSucesivo;
        private AmountViewModel _TotalPoliza;
        private string _FormaPago;
        private IEnumerable<string> _Coberturas;
        private string _DatosSimulacion;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public PrecotizadoHogarPresupuestoViewModel() : base()
        {
        }

        /// <summary>
        /// Fills the display properties from the args, then makes two awaited manager calls. Any
        /// exception in these steps goes to the catch, including the one Nullable.Value throws when
        /// FormaPagoSeleccionada, FechaEfecto or UsoVivienda is null. IsBusy is cleared in finally
        /// either way.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                PrimerRecibo = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroHogar?.PrimerRecibo), "€");

                // Only quarterly and semiannual payment get a successive-receipt title and amount;
                // for any other frequency both properties stay null.
                if (InputParameter?.DatosSeguroHogar?.FormaPagoSeleccionada == FormaPagoSeguroHogar.Trimestral)
                {
                    ReciboSucesivoTitulo = GetLocalizedText("RecibosTrimestrales");
                    ReciboSucesivo = new AmountViewModel(Convert.ToDouble(InputParameter.DatosSeguroHogar.ReciboSucesivo), "€");
                }
                else if (InputParameter?.DatosSeguroHogar?.FormaPagoSeleccionada == FormaPagoSeguroHogar.Semestral)
                {
                    ReciboSucesivoTitulo = GetLocalizedText("RecibosSemestrales");
                    ReciboSucesivo = new AmountViewModel(Convert.ToDouble(InputParameter.DatosSeguroHogar.ReciboSucesivo), "€");
                }

                TotalPoliza = new AmountViewModel(Convert.ToDouble(InputParameter.DatosSeguroHogar.TotalPoliza), "€");

                // The localized FormaPago text is used as a format string whose placeholder
                // receives the enum name, for example Trimestral.
                FormaPago = string.Format(GetLocalizedText("FormaPago"), InputParameter.DatosSeguroHogar.FormaPagoSeleccionada.Value.ToString());
                // Gives a two-digit day and month and a four-digit year; in .NET, '/' in a custom
                // format is replaced by the current culture's date separator.
                FechaEfecto = InputParameter?.DatosSeguroHogar.FechaEfecto.Value.ToString("dd/MM/yyyy");
                var segurosHogarManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();
                // The fixed coverages depend on the dwelling use, so UsoVivienda.Value.Key is the
                // lookup argument.
                var coberturasFijas = await segurosHogarManager.ObtenerCoberturasFijasSeguroHogar(InputParameter.DatosSeguroHogar.UsoVivienda.Value.Key);
                // A null manager result leaves Coberturas null; Select is deferred, so
                // descriptions are projected only when the view enumerates them.
                Coberturas = coberturasFijas?.ResumenCoberturas.Select(c => c.Descripcion);
                var datosMaestros = await segurosHogarManager.ObtenerDatosMaestrosSeguroHogar();
                // A null master-data result leaves DatosSimulacion null.
                DatosSimulacion = datosMaestros?.TextoDetallePresupuestoPrecotizado;

            }
            catch (System.Exception ex)
            {
                // The second argument is true here, while the command handlers and the cancel path
                // pass false.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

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

        public string DatosSimulacion
        {
            get => _DatosSimulacion;
            set => SetProperty(ref _DatosSimulacion, value);
        }

        #region ContratarCommand

        private IMvxAsyncCommand _ContratarCommand;

        /// <summary>
        /// Created on first access and cached in the field, so bindings always get the same
        /// instance. The final false is MvxAsyncCommand's allowConcurrentExecutions, so the command
        /// cannot run again while an execution is still in progress.
        /// </summary>
        public IMvxAsyncCommand ContratarCommand => _ContratarCommand ?? (_ContratarCommand= new MvvmCross.Commands.MvxAsyncCommand(
            async () => {
                await ExecuteContratarCommand();
                return;
            },
            () => {
                return CanExecuteContratarCommand();
            }, false));

        /// <summary>
        /// Hands the same DatosSeguroHogar object and Flat to the contracting screen, so later
        /// steps work on the data gathered so far. IsBusy wraps the navigation and is cleared even
        /// if it throws.
        /// </summary>
        private async Task ExecuteContratarCommand()
        {
            try
            {
                IsBusy = true;
                var nextViewModelParameter = new ContratacionHogarViewModelArgs()
                {
                    DatosSeguroHogar = InputParameter?.DatosSeguroHogar,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<ContratacionHogarViewModel, ContratacionHogarViewModelArgs>(nextViewModelParameter);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Always true, so only the concurrency guard on the command limits execution.
        /// </summary>
        private bool CanExecuteContratarCommand()
        {
            return true;
        }

        #endregion

        #region VerCoberturasCommand

        private IMvxAsyncCommand _verCoberturasCommand;

        public IMvxAsyncCommand VerCoberturasCommand => _verCoberturasCommand ?? (_verCoberturasCommand = new MvvmCross.Commands.MvxAsyncCommand(
            async () =>
            {
                await ExecuteVerCoberturasCommand();
                return;
            },
            () =>
            {
                return CanExecuteVerCoberturasCommand();
            }, false));

        /// <summary>
        /// Uses IsBusyDocumento rather than IsBusy, so document loading is flagged separately.
        /// Master data are fetched again on each execution rather than reused from Initialize.
        /// </summary>
        private async Task ExecuteVerCoberturasCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var segurosHogarManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();
                var datosMaestros = await segurosHogarManager.ObtenerDatosMaestrosSeguroHogar();

                // If the master data or its URL is null, nothing opens and no error is reported.
                if (datosMaestros != null && datosMaestros.UrlDocumentoCoberturas != null)
                {
                    // The file name gets the current date as ddMMyyyy, so it ends with eight
                    // digits before the .pdf extension.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(datosMaestros.UrlDocumentoCoberturas, $"Coberturas Seguro Hogar_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "Coberturas Seguro Hogar");
                }

            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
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

        #endregion

        #region VerDatosOperacionCommand

        private IMvxAsyncCommand _verDatosOperacionCommand;

        public IMvxAsyncCommand VerDatosOperacionCommand => _verDatosOperacionCommand ?? (_verDatosOperacionCommand = new MvvmCross.Commands.MvxAsyncCommand(
            async () =>
            {
                await ExecuteVerDatosOperacionCommand();
                return;
            },
            () =>
            {
                return CanExecuteVerDatosOperacionCommand();
            }, false));

        /// <summary>
        /// Same argument shape as the contract command, but navigates to
        /// ContratacionHogarVerDatosViewModel.
        /// </summary>
        private async Task ExecuteVerDatosOperacionCommand()
        {
            try
            {
                IsBusy = true;
                var nextViewModelParameter = new ContratacionHogarVerDatosViewModelArgs()
                {
                    DatosSeguroHogar = InputParameter?.DatosSeguroHogar,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<ContratacionHogarVerDatosViewModel, ContratacionHogarVerDatosViewModelArgs>(nextViewModelParameter);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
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

        #endregion

        /// <summary>
        /// Asks for confirmation first, and declining returns false with no other work. On
        /// confirmation it asks GetOpinator for a URL for TipoSeguro.Hogar. A non-empty URL
        /// navigates to the opinator screen with this screen's title, and an empty or null one
        /// closes the wizard through CloseWizardPresentationHint.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var resultado = await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("EstasSeguroCancelar"), GetLocalizedText("EstasSeguro"), GetLocalizedText("Salir"), GetLocalizedText("Cancelar"));
            if (resultado)
            {
                try
                {
                    IsBusy = true;
                    var segurosManager = Mvx.IoCProvider.Resolve<ISegurosManager>();

                    var opinatorUrl = await segurosManager.GetOpinator(Models.TipoSeguro.Hogar);

                    if (!string.IsNullOrEmpty(opinatorUrl))
                    {
                        var nextViewModelParameter = new ContratacionesSeguroOpinatorViewModelArgs()
                        {
                            Title = this.Title,
                            Url = opinatorUrl
                        };

                        return await _navigationService.Navigate<ContratacionesSeguroOpinatorViewModel, ContratacionesSeguroOpinatorViewModelArgs>(nextViewModelParameter);
                    }
                    else
                    {         
                        return await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                    }
                }
                catch (System.Exception ex)
                {
                    // A failure while fetching the URL is reported and the wizard is still closed,
                    // so a confirmed cancel always leaves this step.
                    await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                    return await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                }
                finally
                {
                    // finally runs after the awaited return expression completes, so IsBusy drops
                    // only once that navigation finishes.
                    IsBusy = false;

                }

            }
            return false;
        }

        /// <summary>
        /// Back navigation reuses the cancel flow, so going back from this step also asks for
        /// confirmation and can close the wizard.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return OnCancelRequested();
        }
    }
}
