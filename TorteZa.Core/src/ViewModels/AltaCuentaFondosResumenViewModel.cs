/*
 * Shows a read-only summary of a finished fund account opening and lets the user open two PDF
 * documents or go home. Initialize copies fields from the wizard's AltaCuentaItemViewModel into
 * bindable properties, sets a display date and tracks an analytics state. The properties are not
 * refreshed after that. Both document commands fetch bytes by operation id from
 * IAltaCuentaFondoManager and pass them to IDocumentManager.OpenPdf, toggling IsBusyDocumento
 * rather than IsBusy. Command errors go to HandleTalvotixError with false, while Initialize uses
 * the default handling.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the summary; Data already holds the address that the confirmation step
    /// appended.
    /// </summary>
    public class AltaCuentaFondosResumenViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public AltaCuentaItemViewModel Data { get; set; }
    }

    /// <summary>
    /// Read-only summary of the opened account with links to the contract and its annex.
    /// </summary>
    public class AltaCuentaFondosResumenViewModel : BaseReturnableWizardViewModel<AltaCuentaFondosResumenViewModelArgs>
    {
        /// <summary>
        /// Like the signing and confirmation steps, this page is flagged as a non-returnable
        /// checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public AltaCuentaFondosResumenViewModel()
        {
        }

        public override async Task Initialize()
        {
            // This call is outside the try, so an exception from the base initialization skips
            // this method's error handler and the busy reset.
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Waits a fixed second while busy is shown before the fields are filled.
                await Task.Delay(1000);

                // Culture-dependent month abbreviations may contain dots, e.g. "mar." in Spanish;
                // removing them gives "07/mar/2025".
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
                // If Data is null, this line throws and the default handler runs, with Title and
                // Fecha already set and the remaining fields still empty.
                Cuenta = InputParameter.Data.Cuenta;
                NumCuenta = InputParameter.Data.NumCuenta;
                Ordenante = InputParameter.Data.Ordenante;
                Titular = InputParameter.Data.Titular;
                // Copied once on load, so later changes to Data are not reflected here.
                Domicilio = InputParameter.Data.Domicilio;

                // Tracks ProcessEnd again; the confirmation step has already sent that event for
                // the same transaction.
                RegistrarResumen();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // IsBusy is cleared on both success and failure, so the indicator never stays on
                // after the one-second wait.
                IsBusy = false;
            }
        }

        #region commands

        /// <summary>
        /// The command is created on first access and reused after that. No can-execute check is
        /// supplied, so it is always enabled.
        /// </summary>
        private IMvxAsyncCommand descargarContratoCommand;
        public IMvxAsyncCommand DescargarContratoCommand => descargarContratoCommand ??= new MvxAsyncCommand(async () => { await ExecuteDescargarContratoCommand(); });
        private async Task ExecuteDescargarContratoCommand()
        {
            try
            {
                // Only IsBusyDocumento is set here, so IsBusy from Initialize is not touched.
                IsBusyDocumento = true;
                // Both documents are requested by operation id, not by account number, so they
                // only need IdOperacion from the arguments.
                var request = await Mvx.IoCProvider.Resolve<IAltaCuentaFondoManager>().ObtenerContratoAltaCuentaFondo(InputParameter.IdOperacion);
                // Prefixing the current date gives names like "07032025_contrato.pdf"; a null
                // response fails here and goes to the error handler.
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(request.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + request.NombreDocumento, "Contrato");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private IMvxAsyncCommand descargarAnexoCommand;
        public IMvxAsyncCommand DescargarAnexoCommand => descargarAnexoCommand ??= new MvxAsyncCommand(async () => { await ExecuteDescargarAnexoCommand(); });
        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // This works like the contract command but calls the annex endpoint. A null
                // response throws when it is dereferenced and is caught below.
                var request = await Mvx.IoCProvider.Resolve<IAltaCuentaFondoManager>().ObtenerAnexoAltaCuentaFondo(InputParameter.IdOperacion);
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(request.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + request.NombreDocumento, "Anexo al contrato");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private IMvxAsyncCommand _irAInicioCommand;
        /// <summary>
        /// The can-execute check always returns true, so the button is never disabled.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ??= new MvxAsyncCommand(async () => { await ExecuteIrAInicioCommand(); }, () => CanExecuteIrAInicioCommand());
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // No busy flag is set around this navigation. A failure is reported with the same
                // false flag as the other commands.
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteIrAInicioCommand() => true;

        #endregion commands

        #region properties

        private string fecha;
        public string Fecha
        {
            get => fecha;
            set => SetProperty(ref fecha, value);
        }

        private string cuenta;
        public string Cuenta
        {
            get => cuenta;
            set => SetProperty(ref cuenta, value);
        }

        private string numCuenta;
        public string NumCuenta
        {
            get => numCuenta;
            set => SetProperty(ref numCuenta, value);
        }

        private string ordenante;
        public string Ordenante
        {
            get => ordenante;
            set => SetProperty(ref ordenante, value);
        }

        private string titular;
        public string Titular
        {
            get => titular;
            set => SetProperty(ref titular, value);
        }

        private string domicilio;
        public string Domicilio
        {
            get => domicilio;
            set => SetProperty(ref domicilio, value);
        }
        #endregion properties

        /// <summary>
        /// Returns null. This page's tracking is sent explicitly by RegistrarResumen from
        /// Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarResumen()
        {
            // Unlike the "4 firma" and "5 operacion ok" states, no process step or status is set
            // here. The event number and transaction id match those sent by the confirmation page.
            TrackState(new DataLayerBuilder()
                .WithSubsections("fondos", "alta cuenta", "resumen operacion", "", "", "")
                .WithProductType("fondos")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProcessType("contratacion")
                .WithProcessName("alta cuenta fondos")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }
}
