/*
 * Defines the arguments and view model for the summary screen that closes the CuentaJoven
 * contracting wizard. Initialize copies holder, DNI, date and account number from the arguments
 * into bindable properties and records an analytics state. The contract and annex commands fetch
 * PDFs for IdOperacion through IAltaCuentasManager and open them under names and titles from
 * Constants, sharing IsBusyDocumento. Finishing or cancelling resets navigation to the root view
 * with a logout hint, and an initialisation failure is handled with logout instead of going back.
 */
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using System.Collections.Generic;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments for the summary; IdOperacion is a Guid, so when unset it is Guid.Empty
    /// and is still sent to the manager as is.
    /// </summary>
    public class ContratacionCuentaJovenResumenViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string Titular { get; set; }
        public string DNI { get; set; }
        public string FechaContratacion { get; set; }
        public string NumeroCuenta { get; set; }
    }


    public class ContratacionCuentaJovenResumenViewModel : BaseReturnableWizardViewModel<ContratacionCuentaJovenResumenViewModelArgs>
    {
        private readonly IAltaCuentasManager _altaCuentasManager;
        private readonly IDocumentManager _documentManager;
        private string _titular;
        private string _DNI;
        private string _numeroCuenta;
        private string _fechaContratacion;
        private IMvxAsyncCommand _leerContratoCommand;
        private IMvxAsyncCommand _leerAnexoCommand;
        private IMvxCommand _finalizarCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// Both managers are resolved from the MvvmCross container at construction, so they must be
        /// registered before this screen is created.
        /// </summary>
        public ContratacionCuentaJovenResumenViewModel()
        {
            _altaCuentasManager = Mvx.IoCProvider.Resolve<IAltaCuentasManager>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
        }
        
        /// <summary>
        /// Base initialisation runs outside the try block. Failures inside are handled with logout:
        /// true, and IsBusy is cleared in the finally block in every case.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // IsBusy stays on through this 300 ms wait before the properties are filled.
                await Task.Delay(300);
                LoadData();
                RegistrarResumenContratacionCuentaJovenFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, logout: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Null-conditional reads leave all four properties null when no arguments were passed.
        /// </summary>
        private void LoadData()
        {
            Titular = InputParameter?.Titular;
            DNI = InputParameter?.DNI;
            FechaContratacion = InputParameter?.FechaContratacion;
            NumeroCuenta = InputParameter?.NumeroCuenta;
        }

        /// <summary>
        /// Values are stored through SetProperty, which raises PropertyChanged only when the value
        /// changes.
        /// </summary>
        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        public string DNI
        {
            get => _DNI;
            set => SetProperty(ref _DNI, value);
        }

        public string NumeroCuenta
        {
            get { return _numeroCuenta; }
            set { SetProperty(ref _numeroCuenta, value); }
        }

        public string FechaContratacion
        {
            get => _fechaContratacion;
            set => SetProperty(ref _fechaContratacion, value);
        }

        /// <summary>
        /// Created on first access and cached; CanExecute always returns true, so the command never
        /// disables itself.
        /// </summary>
        public IMvxAsyncCommand LeerContratoCommand
        {
            get
            {
                _leerContratoCommand = _leerContratoCommand ?? new MvxAsyncCommand(ExecuteLeerContratoCommand, CanExecuteLeerContratoCommand);
                return _leerContratoCommand;
            }
        }

        /// <summary>
        /// Fetches and opens the contract, then records the contract state; if either step throws,
        /// tracking is skipped and HandleTalvotixError is called with no extra options.
        /// </summary>
        private async Task ExecuteLeerContratoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // IdOperacion is read without a null check, so missing arguments throw and the
                // error is handled by HandleTalvotixError.
                var contratoPdf = await _altaCuentasManager.ObtenerContratoAlta(InputParameter.IdOperacion);
                // The saved name is Constants.DocumentNames.CONTRATO_CUENTA_JOVEN followed by the
                // local date as day, month and four-digit year with no separators, then .pdf; the
                // viewer title comes from Constants.FileNames.
                await _documentManager.OpenPdf(contratoPdf.Documento, Constants.DocumentNames.CONTRATO_CUENTA_JOVEN + DateTime.Now.ToString("ddMMyyyy") + ".pdf", Constants.FileNames.GENERIC_FILENAME_CONTRATOCUENTA_JOVEN);
                RegistrarContratoContratacionCuentaJovenFlat();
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

        private bool CanExecuteLeerContratoCommand()
        {
            return true;
        }
        
        public IMvxAsyncCommand LeerAnexoCommand
        {
            get
            {
                _leerAnexoCommand = _leerAnexoCommand ?? new MvxAsyncCommand(ExecuteLeerAnexoCommand, CanExecuteLeerAnexoCommand);
                return _leerAnexoCommand;
            }
        }

        /// <summary>
        /// Same sequence for the annex, with its own name constants and no analytics call after
        /// opening.
        /// </summary>
        private async Task ExecuteLeerAnexoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var anexoPdf = await _altaCuentasManager.ObtenerAnexoAlta(InputParameter.IdOperacion);
                await _documentManager.OpenPdf(anexoPdf.Documento, Constants.DocumentNames.ANEXO_CUENTA_JOVEN + DateTime.Now.ToString("ddMMyyyy") + ".pdf", Constants.FileNames.GENERIC_FILENAME_ANEXOCUENTA_JOVEN);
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

        private bool CanExecuteLeerAnexoCommand()
        {
            return true;
        }

        /// <summary>
        /// MvxCommand does not await the async lambda, so Execute returns before navigation ends;
        /// errors are caught inside FinalizarCommandExecute.
        /// </summary>
        public IMvxCommand FinalizarCommand
        {
            get
            {
                _finalizarCommand = _finalizarCommand ?? new MvxCommand(async () => await FinalizarCommandExecute());
                return _finalizarCommand;
            }
        }

        /// <summary>
        /// Both branches send RootViewPresentationHint with logout: true; only iOS sets IsBusy and
        /// waits 100 ms first. The finally block clears IsBusy on every path.
        /// </summary>
        private async Task FinalizarCommandExecute()
        {
            try
            {
                if (App.IsiOS())
                {
                    IsBusy = true;
                    await Task.Delay(100);
                    await _navigationService.ChangePresentation(
                        new RootViewPresentationHint(logout: true)
                        );
                }
                else
                {
                    await _navigationService.ChangePresentation(
                        new RootViewPresentationHint(logout: true)
                        );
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
        /// Cancelling runs the same finish path and returns true whether or not navigation
        /// succeeded.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await FinalizarCommandExecute();
            return true;
        }

        /// <summary>
        /// Returns null; this screen reports through the TrackState calls below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Section and product labels come from Constants, while product name, code, transaction
        /// id, process name and origin come from InputParameter.Flat and are null when it is
        /// missing.
        /// </summary>
        private void RegistrarResumenContratacionCuentaJovenFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections(Constants.ProductId.GENERIC_ID_PRODUCT_CUENTA, Constants.ProductId.GENERIC_STEP1_CUENTAJOVEN, "resumen operacion", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType(Constants.ProductTreeLevel.GENERIC_T2_PROD_CUENTA)
                .WithProductArea(Constants.ProductTreeLevel.GENERIC_T1_PARTICULARES)
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType(Constants.ProductTreeLevel.GENERIC_T3_CONTRATAPROD)
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessTerm(Constants.Datalayer.VALUE_PROCESSTERM_ENSOLITARIO)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }

        /// <summary>
        /// Same payload as the summary state except the third subsection, sent only after the
        /// contract PDF opens.
        /// </summary>
        private void RegistrarContratoContratacionCuentaJovenFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections(Constants.ProductId.GENERIC_ID_PRODUCT_CUENTA, Constants.ProductId.GENERIC_STEP1_CUENTAJOVEN, "detalle operacion", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType(Constants.ProductTreeLevel.GENERIC_T2_PROD_CUENTA)
                .WithProductArea(Constants.ProductTreeLevel.GENERIC_T1_PARTICULARES)
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType(Constants.ProductTreeLevel.GENERIC_T3_CONTRATAPROD)
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessTerm(Constants.Datalayer.VALUE_PROCESSTERM_ENSOLITARIO)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
    }
}
