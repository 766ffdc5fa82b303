/*
 * First step of the health-assistance flow: shows a title and image, then lets the user pick
 * between ordinary medical centres and emergencies. Both choices record the picked cuadro on
 * ICuadroMedicoManager with an emergency flag and a localized name, then navigate to the
 * search-type screen, passing the same flag and the Flat data along. The next screen reads
 * EsUrgencias and Nombre back from the shared manager, so the manager call comes before
 * navigation.
 */
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoSanitariaSelectorViewModel : BaseReturnableWizardViewModel<CuadroMedicoSanitariaSelectorViewModelArgs>
    {
        private readonly ICuadroMedicoManager _cuadroMedicoManager;

        protected override bool IsNonReturnableCheckpoint => false;

        public CuadroMedicoSanitariaSelectorViewModel(ICuadroMedicoManager cuadroMedicoManager)
        {
            _cuadroMedicoManager = cuadroMedicoManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is reset in finally, so the busy state clears whether loading succeeds or
                // fails.
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                // A failure while loading the image goes to HandleTalvotixError with true, unlike
                // the command handlers, which pass false.
                RutaImagen = await ObtenerImagen("cuadromedicoasistenciasanitaria");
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

        private byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        private IMvxAsyncCommand _medicosYCentrosCommand;
        /// <summary>
        /// Created lazily on first access and then reused, so bindings always see the same command
        /// instance.
        /// </summary>
        public IMvxAsyncCommand MedicosYCentrosCommand => _medicosYCentrosCommand ?? (_medicosYCentrosCommand = new MvxAsyncCommand(async () => { await ExecuteMedicosYCentrosCommand(); }, () => CanExecuteMedicosYCentrosCommand()));
        private async Task ExecuteMedicosYCentrosCommand()
        {
            try
            {
                // InputParameter is dereferenced without a null check here, so a missing argument
                // throws and ends in HandleTalvotixError before any navigation.
                _cuadroMedicoManager.SeleccionarCuadro(InputParameter.CuadroMedico, false, GetLocalizedText("MedicoYCentros"));

                // EsUrgencias false sends the next screen down its medical-centres branch, which
                // picks the centres image and uses the manager's Nombre as title.
                var argumentos = new CuadroMedicoSeleccionarTipoBusquedaViewModelArgs { EsUrgencias = false, Flat = InputParameter?.Flat };
                await _navigationService.Navigate<CuadroMedicoSeleccionarTipoBusquedaViewModel, CuadroMedicoSeleccionarTipoBusquedaViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Always true, so the button is never disabled.
        /// </summary>
        private bool CanExecuteMedicosYCentrosCommand() => true;

        private IMvxAsyncCommand _urgenciasCommand;
        public IMvxAsyncCommand UrgenciasCommand => _urgenciasCommand ?? (_urgenciasCommand = new MvxAsyncCommand(async () => { await ExecuteUrgenciasCommand(); }, () => CanExecuteUrgenciasCommand()));
        private async Task ExecuteUrgenciasCommand()
        {
            try
            {
                // Same sequence as the medical command but with the emergency flag set to true and
                // the localized "Urgencias" label.
                _cuadroMedicoManager.SeleccionarCuadro(InputParameter.CuadroMedico, true, GetLocalizedText("Urgencias"));

                var argumentos = new CuadroMedicoSeleccionarTipoBusquedaViewModelArgs { EsUrgencias = true, Flat = InputParameter?.Flat };
                await _navigationService.Navigate<CuadroMedicoSeleccionarTipoBusquedaViewModel, CuadroMedicoSeleccionarTipoBusquedaViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteUrgenciasCommand() => true;

        /// <summary>
        /// Analytics for step 1 with status 'iniciado'; origin and transaction id pass through as
        /// null when InputParameter or Flat is missing.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new DataLayerBuilder()
                .WithSubsections("seguros", "asistencia sanitaria", "1 tipo de asistencia")
                .WithProductType("seguros")
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                .WithProcessName("asistencia sanitaria")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
        }
    }
}
