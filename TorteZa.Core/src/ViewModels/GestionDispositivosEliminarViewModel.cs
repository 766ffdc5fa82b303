/*
 * Drives removal of one registered device behind an SCA signature step. Initialize takes the
 * device from the input arguments and builds the title and instructions, which show the last three
 * digits of the user's phone. It then starts an SCA process and keeps its id in IdProcesoSCA. The
 * user types the received code into Firma. FirmarCommand sends that code to finish the SCA process
 * and asks for the device removal with the same process id only if the code is accepted. It then
 * opens a confirmation or an error screen. ReenviarSMSFirmaCommand retries the same process so
 * that a new SMS is sent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Fido2Xamarin.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Refit;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosEliminarViewModel : BaseReturnableWizardViewModel<GestionDispositivosEliminarViewModelArgs>
    {
        private readonly IControlDispositivosManager _controlDispositivosManager;
        private readonly ISCAManager _scaManager;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        private string _tituloEliminar = string.Empty;
        private string _instrucciones = string.Empty;

        public GestionDispositivosEliminarViewModel()
        {
            _controlDispositivosManager = Mvx.IoCProvider.Resolve<IControlDispositivosManager>();
            _scaManager = Mvx.IoCProvider.Resolve<ISCAManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // A missing argument object or device throws here and is handed to
                // HandleTalvotixError by the catch below. No SCA process is started, and
                // IdProcesoSCA stays null.
                if(InputParameter == null || InputParameter.Dispositivo == null) { throw new ArgumentNullException(nameof(InputParameter)); }

                Dispositivo = InputParameter.Dispositivo;

                TituloEliminar = string.Format(GetLocalizedText("EliminarDispositivoTitulo"), Dispositivo.deviceName);

                // A null phone makes the lifted comparison false, so it fails like a short one.
                // For a nine-character phone "612345678", Substring(6, 3) gives "678".
                if (App.Usuario is not null && App.Usuario.Telefono?.Length >= 9)
                {
                    Instrucciones = string.Format(GetLocalizedText("Instrucciones"), App.Usuario.Telefono.Substring(App.Usuario.Telefono.Length - 3, 3));
                }
                else
                {
                    throw new ArgumentException("El teléfono no tiene longitud correcta");
                }

                // The returned process id is the only link between this start, the SMS retry and
                // the final signature, which all pass it back to the SCA manager.
                var procesoSCAIniciado = await _scaManager.IniciarProceso(OperacionSca.ControlDispositivos_Eliminar, null!);

                IdProcesoSCA = procesoSCAIniciado.IdProcesoSca;

                // The start state is tracked only after the SCA process has been created, so a
                // failure above records nothing.
                RegistrarInicio();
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

        public string? IdProcesoSCA { get; set; }
        public Device? Dispositivo { get; set; }

        public string TituloEliminar
        {
            get => _tituloEliminar;
            set => SetProperty(ref _tituloEliminar, value);
        }

        public string Instrucciones
        {
            get => _instrucciones;
            set => SetProperty(ref _instrucciones, value);
        }

        /// <summary>
        /// Holds the code the user types. It starts null and is sent unchanged as the FirmaOtp
        /// value.
        /// </summary>
        private string _firma;

        public string Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand? _reenviarSMSFirmaCommand;

        public IMvxAsyncCommand ReenviarSMSFirmaCommand
        {
            get => _reenviarSMSFirmaCommand ?? (_reenviarSMSFirmaCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteReenviarSMSFirmaCommand();
            }));
        }

        private async Task ExecuteReenviarSMSFirmaCommand()
        {
            try
            {
                IsBusy = true;

                // Reuses the stored process id with the same operation. The confirmation dialog
                // appears only if the retry does not throw.
                await _scaManager.ReintentarProceso(IdProcesoSCA, OperacionSca.ControlDispositivos_Eliminar);

                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeEnvioSMS"), GetLocalizedSharedText("TituloEnvioSMS"));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand? _firmarCommand;

        public IMvxAsyncCommand FirmarCommand
        {
            get => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteFirmarCommand();
            }, CanExecuteFirmarCommand));
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // The manager validates the code first, and the device is removed only if it
                // accepts. A rejected code shows an alert and leaves the device untouched.
                var validacionSCA = GenerarValidacionesSCA();
                var esValido = await _scaManager.FinalizarProceso(IdProcesoSCA, validacionSCA);

                if (!esValido)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ScaError"), GetLocalizedText("ScaErrorTitle"), GetLocalizedSharedText("Ok"));
                    return;
                }

                // Uses the device set during Initialize and the same SCA process id that was just
                // finalized.
                var eliminadoCorrectamente = await _controlDispositivosManager.EliminarDispositivo(Dispositivo, IdProcesoSCA);

                // Both outcomes open a result screen that is given only the device name. The
                // completion state is tracked only on success.
                if (eliminadoCorrectamente)
                {
                    RegistrarOK();
                    var argsConfirmacion = new GestionDispositivosEliminarConfirmacionViewModelArgs { Dispositivo = Dispositivo.deviceName };
                    await _navigationService.Navigate<GestionDispositivosEliminarConfirmacionViewModel, GestionDispositivosEliminarConfirmacionViewModelArgs>(argsConfirmacion);
                }
                else
                {
                    var argsError = new GestionDispositivosEliminarErrorViewModelArgs { Dispositivo = Dispositivo.deviceName };
                    await _navigationService.Navigate<GestionDispositivosEliminarErrorViewModel, GestionDispositivosEliminarErrorViewModelArgs>(argsError);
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

        private bool CanExecuteFirmarCommand()
        {
            // Always true, so the button never disables itself. An empty Firma is still sent to
            // the SCA manager.
            return true;
        }

        /// <summary>
        /// Builds a single-entry list whose only validation is the typed code, tagged as an OTP
        /// signature field.
        /// </summary>
        private IEnumerable<ValidacionSca>? GenerarValidacionesSCA()
        {
            var validacionFirma = new ValidacionSca
            {
                Tipo = TipoCampoSca.FirmaOtp,
                Valor = Firma
            };

            return new List<ValidacionSca> { validacionFirma };
        }

        private IMvxCommand? visualizarClaveSMSCommand;

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            // Only flips a flag that the view binds to for showing or hiding the typed code.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveSMSVisible;

        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        /// <summary>
        /// Returns null. Tracking for this screen is done explicitly by RegistrarInicio and
        /// RegistrarOK.
        /// </summary>
        public override Dictionary<string, string>? GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarInicio()
        {


            // Every value taken from the input Flat is read with null-conditionals, so missing
            // analytics data yields null values instead of an exception.
            TrackState(new DataLayerBuilder()
                    .WithSubsections("control dispositivos", "dispositivos vinculados", "1 eliminar dispositivo")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("eliminar dispositivo")
                    .WithProcessStatus("iniciado")
                    .WithEvent(1, InputParameter?.Flat?.TransactionId)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .Build());
        }

        private void RegistrarOK()
        {
            // Records the completed state, adding the transaction id both as its own field and
            // with event 13.
            TrackState(new DataLayerBuilder()
                   .WithSubsections("control dispositivos", "dispositivos vinculados", "2 confirmar eliminar dispositivo")
                   .WithProcessType("operativa cliente")
                   .WithProcessName("eliminar dispositivo")
                   .WithProcessStatus("completado")
                   .WithTransactionID(InputParameter?.Flat?.TransactionId)
                   .WithEvent(13, InputParameter?.Flat?.TransactionId)
                   .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                   .Build());
        }
    }
}
