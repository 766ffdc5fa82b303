/*
 * Shows the last screen of the direct-debit wizard. Initialize copies the accounts, the
 * direct-debit list and the operation type from the incoming arguments into bindable properties,
 * and picks texts that depend on whether the operation was a cancellation or a modification. It
 * then records an analytics state. The finish command and the close action both run
 * FinalizarCommandExecute, which returns the app to its root view. Errors at either stage go to
 * HandleTalvotixError and leave IsBusy cleared.
 */
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the summary screen; Modificacion supplies the operation type, both accounts
    /// and the direct debits to list.
    /// </summary>
    public class DomiciliacionesResumenViewModelArgs : BaseViewModelArgs
    {
        public DomiciliacionesActualizarViewModel Modificacion { get; set; }

        public bool EsOperacionMultiple { get; set; }
    }

    /// <summary>
    /// Final summary of the direct debits that were modified or cancelled, with a way back to the
    /// app root.
    /// </summary>
    public class DomiciliacionesResumenViewModel : BaseReturnableWizardViewModel<DomiciliacionesResumenViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// The base initialisation is awaited outside the try, so any exception it throws is not
        /// routed through HandleTalvotixError here.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();            
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // If LoadDatos throws, the analytics call below is skipped and only the error
                // handler runs; the finally block still clears IsBusy.
                LoadDatos();
                
                RegistrarResumenFlat();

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

        private void LoadDatos()
        {
            // Any value other than Cancelar, including null, shows the modification texts.
            Titulo = InputParameter?.Modificacion?.TipoModificacion == DomiciliacionTipoModificacion.Cancelar ? GetLocalizedText("TituloCancelada") : GetLocalizedText("TituloModificada");
            // A null argument or Modificacion leaves these properties null rather than throwing,
            // because every access uses null propagation.
            CuentaOrigen = InputParameter?.Modificacion?.CuentaOrigen;
            Domiciliaciones = InputParameter?.Modificacion?.Domiciliaciones;

            TituloDomiciliaciones = InputParameter?.Modificacion?.TipoModificacion == DomiciliacionTipoModificacion.Cancelar ? GetLocalizedText("DomiciliacionesCanceladas") : GetLocalizedText("DomiciliacionesModificadas");

            // The new account is shown only for modifications, because a cancellation has none.
            CuentaDestinoVisible = InputParameter?.Modificacion?.TipoModificacion == DomiciliacionTipoModificacion.Modificar;
            // The destination account is assigned even for cancellations; only
            // CuentaDestinoVisible keeps it hidden there.
            CuentaDestino = InputParameter?.Modificacion?.CuentaDestino;

            // The date uses the device clock and current culture, and dots are removed from
            // abbreviated month names, for example "ene." becomes "ene".
            FechaOperacionStr = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
            
        }

        
        /// <summary>
        /// Bindable header text, set once in LoadDatos to the cancelled or the modified wording.
        /// </summary>
        public string Titulo
        {
            get { return _titulo; }
            set { SetProperty(ref _titulo, value); }
        }
        private string _titulo;

        public CuentaItemViewModel CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set { SetProperty(ref _cuentaOrigen, value); }
        }
        private CuentaItemViewModel _cuentaOrigen;

        public List<DomiciliacionInfoViewModel> Domiciliaciones
		{
            get { return _domiciliaciones; }
            set { SetProperty(ref _domiciliaciones, value); }
        }
        private List<DomiciliacionInfoViewModel> _domiciliaciones;

        public string TituloDomiciliaciones
        {
            get { return _tituloDomiciliaciones; }
            set { SetProperty(ref _tituloDomiciliaciones, value); }
        }
        private string _tituloDomiciliaciones;

        public CuentaItemViewModel CuentaDestino
        {
            get { return _cuentaDestino; }
            set { SetProperty(ref _cuentaDestino, value); }
        }
        private CuentaItemViewModel _cuentaDestino;

        public bool CuentaDestinoVisible
        {
            get { return _cuentaDestinoVisible; }
            set { SetProperty(ref _cuentaDestinoVisible, value); }
        }
        private bool _cuentaDestinoVisible;


        /// <summary>
        /// Set once in LoadDatos and never refreshed, so it keeps the date at which the screen was
        /// loaded.
        /// </summary>
        public string FechaOperacionStr
        {
            get { return _FechaOperacionStr; }
            set { SetProperty(ref _FechaOperacionStr, value); }
        }
        private string _FechaOperacionStr;


        private IMvxCommand _finalizarCommand;
        /// <summary>
        /// MvxCommand does not await the async lambda, so nothing is observed when the task ends;
        /// FinalizarCommandExecute catches its own exceptions for this reason.
        /// </summary>
        public IMvxCommand FinalizarCommand => _finalizarCommand ??= new MvxCommand(async () => await FinalizarCommandExecute());
        private async Task FinalizarCommandExecute()
        {
            try
            {
                // Outside iOS the app navigates straight to the root view without setting IsBusy;
                // the finally block still sets it to false.
                if (!App.IsiOS())
                {
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
                }
                else
                {
                    // On iOS the busy indicator is shown and a short pause is made before the app
                    // returns to its root view.
                    IsBusy = true;

                    await Task.Delay(100);

                    await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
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
        /// Closing the summary does the same as finishing it and is never refused.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            // Failures are already handled inside FinalizarCommandExecute, so this returns true
            // even when the navigation to the root view failed.
            await FinalizarCommandExecute();
            return true;
        }

		#region DataLayer
        /// <summary>
        /// Returns null; this screen's analytics are sent through TrackState in
        /// RegistrarResumenFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarResumenFlat()
        {
            // Unlike the signing step's tracking, this state sets no process step, process status
            // or event number, only the section, product and process fields.
            TrackState(new DataLayerBuilder()
                            .WithSubsections("cuentas", "ddomiciliaciones", "resumen")
                            .WithProductType("cuentas")
                            .WithProductName(InputParameter?.Flat?.ProductName)
                            .WithProductCode("")
                            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                            .WithProcessType("operativa cliente")
                            .WithProcessName(InputParameter?.Flat?.ProcessName)
                            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                            .Build());
        }
        #endregion
    }
}
