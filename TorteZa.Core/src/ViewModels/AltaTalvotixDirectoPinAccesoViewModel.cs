/*
 * Drives the wizard step where the user enters a card PIN, or says they have no card, before SMS
 * validation. The PinTarjeta setter re-queries the Accept command, which is enabled only at
 * exactly four characters. Accept forwards the PIN and the Flat data to the SMS validation view
 * model. Any exception on that path, including a failed navigation, leads to the data-validation
 * error screen instead of the shared error handler. The no-card command goes straight to that same
 * error screen, and back navigation asks for confirmation before popping to the root.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for this step; the view model itself reads only Flat from its input parameter.
    /// </summary>
    public class AltaTalvotixDirectoPinAccesoViewModelArgs : BaseViewModelArgs
    {
        public string NumeroDocumento { get; set; }
        public string Telefono { get; set; }
    }

    public class AltaTalvotixDirectoPinAccesoViewModel : BaseReturnableWizardViewModel<AltaTalvotixDirectoPinAccesoViewModelArgs>
    {
        private string _pinTarjeta = string.Empty;

        private IMvxAsyncCommand _aceptarCommand;
        private IMvxAsyncCommand _noTengoTarjetaCommand;

        public AltaTalvotixDirectoPinAccesoViewModel() : base()
        {
        }
        /// <summary>
        /// Returns false for the base-wizard flag that the signing-key step sets to true.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Records the step-2 analytics state; Initialize loads no remote data, so setting
                // the title and this call are its only work.
                AltaIBDIntroducirPinFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region Properties

        /// <summary>
        /// Each change re-queries AceptarCommand's CanExecute, so the button follows every
        /// character typed.
        /// </summary>
        public string PinTarjeta
        {
            get => _pinTarjeta;
            set
            {
                SetProperty(ref _pinTarjeta, value);

                ((IMvxCommand)AceptarCommand).RaiseCanExecuteChanged();
            }
        }

        #endregion 


        #region Commands
        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                // Built once; its predicate is evaluated again whenever PinTarjeta changes.
                _aceptarCommand = _aceptarCommand ??
                    new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteAceptarCommand();
                        },
                        () =>
                        {
                            return CanExecuteAceptarCommand();
                        });

                return _aceptarCommand;
            }
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;

                Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetDeviceId();

                // The PIN travels only through these arguments; the SMS validation step passes it
                // to CrearProceso in its Initialize.
                AltaTalvotixDirectoValidarFormularioDatosClienteViewModelArgs altaTalvotixDirectoValidarFormularioDatosClienteViewModelArgs = new AltaTalvotixDirectoValidarFormularioDatosClienteViewModelArgs { Flat = InputParameter?.Flat, PinTarjeta = PinTarjeta };
                await _navigationService.Navigate<AltaTalvotixDirectoValidarFormularioDatosClienteViewModel, AltaTalvotixDirectoValidarFormularioDatosClienteViewModelArgs>(altaTalvotixDirectoValidarFormularioDatosClienteViewModelArgs);
                
            }
            catch (Exception)
            {
                // Every failure in the try block, whether in the device ID lookup or in
                // navigation, ends up here; the lookup is skipped only when ApiSettings.Entorno is
                // "FAKE".
                if (ApiSettings.Entorno != "FAKE")
                {
                    Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetDeviceId();
                }

                // Only Flat is carried to the error screen; the typed PIN is dropped.
                AltaTalvotixDirectoValidacionDatosErrorViewModelArgs altaTalvotixDirectoValidacionDatosErrorViewModelArgs = new() { Flat= InputParameter?.Flat };
                await _navigationService.Navigate<AltaTalvotixDirectoValidacionDatosErrorViewModel, AltaTalvotixDirectoValidacionDatosErrorViewModelArgs>(altaTalvotixDirectoValidacionDatosErrorViewModelArgs);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            // True only for exactly four characters: "1234" enables Accept, while "123" and
            // "12345" keep it disabled. Null or empty fails the first test.
            return !string.IsNullOrEmpty(PinTarjeta) &&
                   PinTarjeta.Length == 4;
        }

        public IMvxAsyncCommand NoTengoTarjetaCommand
        {
            get
            {
                _noTengoTarjetaCommand = _noTengoTarjetaCommand ??
                    new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteNoTengoTarjetaCommand();
                        },
                        () =>
                        {
                            // The predicate always returns true, so this command is never
                            // disabled.
                            return CanExecuteNoTengoTarjetaCommand();
                        });

                return _noTengoTarjetaCommand;
            }
        }

        private async Task ExecuteNoTengoTarjetaCommand()
        {
            try
            {
                Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetDeviceId();

                AltaTalvotixDirectoValidacionDatosErrorViewModelArgs altaTalvotixDirectoValidacionDatosErrorViewModelArgs = new(){ Flat= InputParameter?.Flat };
                await _navigationService.Navigate<AltaTalvotixDirectoValidacionDatosErrorViewModel, AltaTalvotixDirectoValidacionDatosErrorViewModelArgs>(altaTalvotixDirectoValidacionDatosErrorViewModelArgs);
            }
            catch (Exception ex)
            {
                // Unlike Accept, failures on this path go to the shared error handler.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteNoTengoTarjetaCommand()
        {
            return true;
        }

        #region VisualizarPINCommand
        private IMvxCommand visualizarPINCommand;

        public IMvxCommand VisualizarPINCommand
        {
            get
            {
                visualizarPINCommand = visualizarPINCommand
                    ?? new MvxCommand(ExecuteVisualizarPINCommand);

                return visualizarPINCommand;
            }
        }

        private bool pinVisible;
        public bool PinVisible
        {
            get { return pinVisible; }
            set { SetProperty(ref pinVisible, value); }
        }
        private void ExecuteVisualizarPINCommand()
        {
            // Switches between showing and masking the PIN.
            PinVisible = !PinVisible;
        }
        #endregion

        #endregion

        #region PRIVATE

        public override async Task OnBackNavigation()
        {
            // When the dialog confirms the exit, the whole navigation stack is popped to its root;
            // otherwise the user stays on this step.
            if (await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"),
                                                                     GetLocalizedSharedText("EstasSeguro"),
                                                                     GetLocalizedSharedText("Salir"),
                                                                     GetLocalizedSharedText("Cancelar")))
            {
                await _navigationService.ChangePresentation(new MvxPopToRootPresentationHint());
            }
        }
        #endregion

        #region Analytics
        private void AltaIBDIntroducirPinFlat()
        {
            // Records wizard step 2 with event 2. A null Flat gives the event an empty transaction
            // ID.
            TrackState(new DataLayerBuilder()
                .WithSubsections("talvotix directo", "alta", "2 introducir pin", "", "", "")
                .WithProcessType("talvotix directo")
                .WithProcessName("alta")
                .WithProductName("talvotix directo")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessStep("2")
                .WithProcessStatus("en curso")
                .WithEvent(2, InputParameter?.Flat?.TransactionId ?? "")
                .Build());
        }

        #endregion
    }
}
