/*
 * Shows step 7 of the home-insurance simulation, where the user must read and accept the
 * data-processing conditions before reaching the budget screen. Initialize loads the conditions
 * text from the master data and tracks the step as in progress. Three commands form a gate:
 * opening the conditions PDF sets CondicionesGeneralesLeidas, which enables AceptarCommand.
 * AceptarCommand toggles Aceptado, which enables ContinuarCommand, and ContinuarCommand forwards
 * Flat and the received data to SimulacionHogarPresupuestoViewModel.
 */
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ContinuarCommand copies DatosSegurosHogar into the DatosSeguroHogar property of the budget
    /// step's arguments.
    /// </summary>
    public class SimulacionHogarProteccionDatosViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSegurosHogar { get; set; }
    }
    public class SimulacionHogarProteccionDatosViewModel : BaseReturnableWizardViewModel<SimulacionHogarProteccionDatosViewModelArgs>
    {
        #region Properties
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        private string _Condiciones;
        #endregion

        #region Constructors
        public SimulacionHogarProteccionDatosViewModel()
        {

        }
        #endregion

        #region Overrides
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The response is used without a null check, so a null response throws and is
                // handled with the true flag; the same master-data call is made again when the PDF
                // is opened.
                var respuestaMaestros = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerDatosMaestrosSeguroHogar();

                Condiciones = respuestaMaestros.TextoTratamientoDatosPersonales;

                SimulacionHogarCondicionesFlat();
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

        public string Condiciones
        {
            get => _Condiciones;
            set => SetProperty(ref _Condiciones, value);
        }

        #endregion

        #region Commands

        private IMvxAsyncCommand _leerCondicionesCommand;
        public IMvxAsyncCommand LeerCondicionesCommand => _leerCondicionesCommand ??= new MvxAsyncCommand(
            async () => await ExecuteLeerCondicionesCommand(),
            () => CanExecuteLeerCondicionesCommand());
        private async Task ExecuteLeerCondicionesCommand()
        {
            try
            {
                IsBusyDocumento = true;

                var respuestaMaestros = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerDatosMaestrosSeguroHogar();

                // Without a URL nothing is opened and the read flag stays false, so acceptance
                // remains disabled.
                if (respuestaMaestros != null && respuestaMaestros.UrlDocumentoPdfCondiciones != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(respuestaMaestros.UrlDocumentoPdfCondiciones, "Condiciones tratamiento de datos y publicidad_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Condiciones tratamiento de datos y publicidad");

                    // Set only after the PDF was opened; nothing in this class resets it, so once
                    // set, acceptance stays available.
                    CondicionesGeneralesLeidas = true;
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
        private bool CanExecuteLeerCondicionesCommand()
        {
            return true;
        }

        private bool _CondicionesGeneralesLeidas;
        public bool CondicionesGeneralesLeidas
        {
            get => _CondicionesGeneralesLeidas;
            // RaiseCanExecuteChanged runs on every assignment, even when the value does not
            // change, so AceptarCommand re-checks CanExecuteAceptarCommand each time.
            set { SetProperty(ref _CondicionesGeneralesLeidas, value); AceptarCommand.RaiseCanExecuteChanged(); }
        }



        private IMvxAsyncCommand _aceptarCommand;
        public IMvxAsyncCommand AceptarCommand => _aceptarCommand ??= new MvxAsyncCommand(
            async () => await ExecuteAceptarCommand(),
            () => CanExecuteAceptarCommand());
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // Each execution flips the acceptance, so a second tap withdraws it and disables
                // ContinuarCommand again.
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }
        private bool CanExecuteAceptarCommand()
        {
            return CondicionesGeneralesLeidas;
        }

        private bool _Aceptado;
        public bool Aceptado
        {
            get => _Aceptado;
            // Re-evaluating ContinuarCommand here is what enables or disables the continue button
            // as acceptance changes.
            set { SetProperty(ref _Aceptado, value); ContinuarCommand.RaiseCanExecuteChanged(); }
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(
            async () => await ExecuteContinuarCommand(),
            () => CanExecuteContinuarCommand());
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // No busy flag is set for this navigation; the budget screen receives Flat and the
                // data unchanged.
                SimulacionHogarPresupuestoViewModelArgs viewModelArgs = new SimulacionHogarPresupuestoViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    DatosSeguroHogar = InputParameter?.DatosSegurosHogar
                };

                await _navigationService.Navigate<SimulacionHogarPresupuestoViewModel, SimulacionHogarPresupuestoViewModelArgs>(viewModelArgs, cancellationToken: CancellationToken.None);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            return Aceptado;
        }
        #endregion

        #region Methods

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null; this screen's analytics are sent by SimulacionHogarCondicionesFlat
            // from Initialize.
            return default;
        }

        private void SimulacionHogarCondicionesFlat()
        {
            DataLayerBuilder dataLayer = new DataLayerBuilder();
            // Reports step 7 with status en curso and event 7, whereas the budget step reports
            // step 8 as completado.
            dataLayer.WithSubsections("seguros", "seguro de hogar", "7 condiciones tratamiento de datos", "", "", "")
            .WithProductType("seguros")
            .WithProcessStep("7")
            .WithProcessType("simulacion")
            .WithProcessStatus("en curso")
            .WithProcessName("simulacion seguro de hogar")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithEvent(7, InputParameter?.Flat?.TransactionId);
            TrackState(dataLayer.Build());
        }
        #endregion
    }
}
