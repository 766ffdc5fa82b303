/*
 * Shows the closing summary of the account contracting wizard and lets the user open its
 * documents. Initialize copies holder, DNI, date and account number from the navigation arguments
 * into bindable properties and records an analytics state. The contract and annex commands fetch
 * PDFs for the operation id through IAltaCuentasManager, pass them to IDocumentManager and share
 * the IsBusyDocumento flag. Finishing and cancelling both go through FinalizarCommandExecute,
 * which resets navigation to the root view. Analytics product values come from
 * InputParameter.Flat, alongside fixed section labels.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Microsoft.Extensions.Logging.Abstractions;
using TorteZa.Core.JaltatixManagers.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using TorteZa.Core.Presenters;
using MvvmCross.ViewModels;
using Microsoft.Maui.Storage;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionCuentaCorrienteResumenViewModel : BaseReturnableWizardViewModel<ContratacionCuentaCorrienteResumenViewModelArgs>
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
        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Both managers are resolved from the MvvmCross container when the view model is built, so
        /// they must be registered before navigation creates this screen.
        /// </summary>
        public ContratacionCuentaCorrienteResumenViewModel()
        {
            _altaCuentasManager = Mvx.IoCProvider.Resolve<IAltaCuentasManager>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
        }

        /// <summary>
        /// Base initialisation runs outside the try block, so its failures reach the caller instead
        /// of HandleTalvotixError. Any failure inside is handled with navigateBack: true, and the
        /// finally block clears IsBusy whether or not loading and tracking succeeded.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // The busy indicator stays on through this 300 ms wait, before the properties are
                // filled.
                await Task.Delay(300);
                LoadData();
                RegistrarResumenContratacionCuentaCorrienteFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Null-conditional reads mean missing arguments leave all four properties null instead of
        /// throwing.
        /// </summary>
        private void LoadData()
        {
            Titular = InputParameter?.Titular;
            DNI = InputParameter?.DNI;
            FechaContratacion = InputParameter?.FechaContratacion;
            NumeroCuenta = InputParameter?.NumeroCuenta;
        }

        /// <summary>
        /// Each bindable property stores through SetProperty, which raises PropertyChanged only
        /// when the new value differs from the stored one.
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
        /// Created on first access and cached, so every binding gets the same instance; its
        /// CanExecute always returns true, so the command never disables itself.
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
        /// Fetches the contract for the operation, opens it, then records the contract analytics
        /// state; if fetching or opening throws, tracking is skipped and the error goes to
        /// HandleTalvotixError without navigating away.
        /// </summary>
        private async Task ExecuteLeerContratoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // IdOperacion is read without a null check, so missing arguments throw here and
                // the error is handled by HandleTalvotixError.
                var contratoPdf = await _altaCuentasManager.ObtenerContratoAlta(InputParameter.IdOperacion);
                // The saved name is the prefix, then the current local date as two-digit day,
                // two-digit month and four-digit year with no separators, then .pdf, giving
                // ContratoCuentaCorriente_DDMMYYYY.pdf.
                await _documentManager.OpenPdf(contratoPdf.Documento, "ContratoCuentaCorriente_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Contrato Alta Cuenta Corriente");
                RegistrarContratoContratacionCuentaCorrienteFlat();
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
        /// Same sequence as the contract command, applied to the annex, but no analytics state is
        /// recorded after opening.
        /// </summary>
        private async Task ExecuteLeerAnexoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var anexoPdf = await _altaCuentasManager.ObtenerAnexoAlta(InputParameter.IdOperacion);
                await _documentManager.OpenPdf(anexoPdf.Documento, "AnexoCuentaCorriente_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Anexo Alta Cuenta Corriente");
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
        /// MvxCommand does not await the async lambda, so Execute returns before navigation
        /// finishes; FinalizarCommandExecute catches its own errors, so none escape the lambda.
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
        /// On iOS it sets IsBusy and waits 100 ms before changing presentation; other platforms
        /// change it at once. Both branches send the same RootViewPresentationHint built with true,
        /// and the finally block clears IsBusy in either case.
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
                        new RootViewPresentationHint(true)
                        );
                }
                else
                {
                    await _navigationService.ChangePresentation(
                        new RootViewPresentationHint(true)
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
        /// A cancel request runs the same finish path and reports true even if navigation failed,
        /// since those errors are caught inside FinalizarCommandExecute.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await FinalizarCommandExecute();
            return true;
        }

        /// <summary>
        /// Returns null; this screen sends its analytics through the TrackState calls below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records the summary page state. Product name, code, transaction id, process name and
        /// origin come from InputParameter.Flat and are passed as null when the arguments or Flat
        /// are missing, while the fixed labels are still sent.
        /// </summary>
        private void RegistrarResumenContratacionCuentaCorrienteFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta corriente", "resumen operacion", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessTerm("en solitario")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }

        /// <summary>
        /// Identical payload to the summary state except for the third subsection, and called only
        /// after the contract PDF has opened.
        /// </summary>
        private void RegistrarContratoContratacionCuentaCorrienteFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta corriente", "detalle operacion", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessTerm("en solitario")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
    }
}
