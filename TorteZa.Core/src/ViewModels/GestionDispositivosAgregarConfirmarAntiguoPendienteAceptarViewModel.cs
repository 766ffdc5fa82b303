/*
 * Drives the waiting screen while a new device's registration is approved on another device.
 * Initialize starts an SCA process with this device's name, sets a five-minute deadline and starts
 * polling. IniciarPolling races the loop in ComprobarEstadoProceso against the time left to that
 * deadline through CancelAfterAsync, then finalizes the process and moves on, reports a timeout,
 * or shows the error. The fields procesoPendiente, timeoutDate and taskCts are shared across these
 * calls. ViewDisappearing cancels the current round and ViewAppearing starts a new one against the
 * same deadline, so leaving and returning does not extend it.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarViewModelArgs>
    {
        private readonly ISCAManager _scaManager;
        private readonly IDeviceInfoService _deviceInfoService;
        /// <summary>
        /// Set once in Initialize; its IdProcesoSca is used by both the status checks and the final
        /// FinalizarProceso call.
        /// </summary>
        private ScaIniciarProcesoResponse procesoPendiente;
        /// <summary>
        /// Cancels the polling round in flight; replaced on each IniciarPolling call that gets past
        /// the deadline checks and cleared by DetenerPolling.
        /// </summary>
        private CancellationTokenSource taskCts;
        /// <summary>
        /// Absolute deadline for approval, five minutes after the process starts; while it is null,
        /// IniciarPolling returns at once.
        /// </summary>
        private DateTime? timeoutDate;
        /// <summary>
        /// Wait before the first status check of a round; later checks in the same round use
        /// EsperaEntreReintentos.
        /// </summary>
        private const int EsperaEntreReintentosInicial = 10000; // 10 s
        private const int EsperaEntreReintentos = 6000; // 6 s

        protected override bool IsNonReturnableCheckpoint => false;

        public GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarViewModel()
        {
            _scaManager = Mvx.IoCProvider.Resolve<ISCAManager>();
            _deviceInfoService = Mvx.IoCProvider.Resolve<IDeviceInfoService>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                List<string> additionalData = new List<String>();
                // The device name is sent as a single entry prefixed with "devicename#".
                additionalData.Add("devicename#" + _deviceInfoService.DeviceName());
                procesoPendiente = await _scaManager.IniciarProceso(OperacionSca.ControlDispositivos_Registro, additionalData);
                // The deadline is set only after IniciarProceso returns, so a failure there leaves
                // timeoutDate null and no polling ever starts.
                timeoutDate = DateTime.Now.AddMinutes(5);
                // Not awaited: Initialize returns and clears IsBusy while polling runs in the
                // background.
                IniciarPolling();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override void ViewAppearing()
        {
            base.ViewAppearing();
            // Restarts polling when the view comes back; before Initialize has set a deadline this
            // returns at once.
            IniciarPolling();
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            // Cancelling here ends the round with a cancellation exception, which IniciarPolling
            // drops without any message.
            DetenerPolling();
        }

        private async Task IniciarPolling()
        {
            var now = DateTime.Now;
            if (!timeoutDate.HasValue)
            {
                return;
            }
            if (timeoutDate.HasValue && timeoutDate > now)
            {
                // Example: if the view reappears two minutes after the process started, timeToWait
                // is three minutes and the new round gets only that long.
                var timeToWait = timeoutDate - now;
                // Cancels any round still running, so only one polling loop is active per view
                // model.
                DetenerPolling();
                taskCts = new CancellationTokenSource();
                try
                {
                    var result = await CancelAfterAsync((CancellationToken cts) => {
                        return ComprobarEstadoProceso(cts);
                    }, timeToWait.Value, taskCts.Token);

                    // Null means the loop saw cancellation at its check before any terminal state
                    // arrived, so nothing more is done.
                    if (result is not null)
                    {
                        switch (result.Estado)
                        {
                            // EnCurso keeps ComprobarEstadoProceso polling, so it does not
                            // come back here.
                            case EstadoProcesoSca.EnCurso:
                                break;
                            case EstadoProcesoSca.Exitoso:
                                await OnRegistroAutorizado();
                                break;
                            default:
                                // Any other state ends polling as a failure; the throw is caught
                                // below and shown through HandleTalvotixError with the flag set to
                                // true.
                                throw new JaltatixBackendException(new ApiGatewayErrorInfo { Message = "Error en el registro SCA", FriendlyMessage = "Error en el registro SCA" });
                        }
                    }
                }
                catch (TimeoutException)
                {
                    // The deadline passed before the loop returned a result.
                    await HandleTimeOut();
                }
                catch (Exception e)
                {
                    // Leaving the screen cancels the round; any other error is shown and the screen closes.
                    if (typeof(TaskCanceledException) != e.GetType() && typeof(OperationCanceledException) != e.GetType())
                    {
                        await HandleTalvotixError(e, true);
                    }
                }
            }
            else
            {
                // The deadline had already passed, for example when the view reappears more than
                // five minutes after the process started.
                await HandleTimeOut();
            }
        }

        /// <summary>
        /// Cancels, disposes and clears the round's token source; does nothing when taskCts is
        /// already null.
        /// </summary>
        private void DetenerPolling()
        {
            taskCts?.Cancel();
            taskCts?.Dispose();
            taskCts = null;
        }

        private async Task OnRegistroAutorizado()
        {
            // A false result throws, and IniciarPolling's catch shows it as an error.
            if (await _scaManager.FinalizarProceso(procesoPendiente.IdProcesoSca, GenerarValidacionesSCA()))
            {

                // Only Flat is carried to the next screen; it is null when there is no input
                // parameter.
                GestionDispositivosAgregarConfirmarAntiguoViewModelArgs args = new GestionDispositivosAgregarConfirmarAntiguoViewModelArgs
                {
                    Flat = InputParameter?.Flat
                };

                await _navigationService
                    .Navigate<GestionDispositivosAgregarConfirmarAntiguoViewModel, GestionDispositivosAgregarConfirmarAntiguoViewModelArgs>(args);
            }
            else
            {
                throw new Exception("Error al finalizar proceso SCA");
            }
        }

        private IMvxAsyncCommand _noTengoDispositivoCommand;
        public IMvxAsyncCommand NoTengoDispositivoCommand
        {
            get
            {
                return _noTengoDispositivoCommand ??
                       (_noTengoDispositivoCommand = new MvxAsyncCommand(async () =>
                           {
                               await ExecuteNoTengoDispositivoCommand();
                           },
                           () =>
                           {
                               return CanExecuteNoTengoDispositivoCommand();
                           }
                       ));
            }
        }

        private IMvxAsyncCommand _necesitoAyudaCommand;
        public IMvxAsyncCommand NecesitoAyudaCommand
        {
            get
            {
                return _necesitoAyudaCommand ??
                       (_necesitoAyudaCommand = new MvxAsyncCommand(async () =>
                           {
                               await ExecuteNecesitoAyudaCommand();
                           }
                       ));
            }
        }

        private async Task ExecuteNoTengoDispositivoCommand()
        {
            try
            {
                await _navigationService.Navigate<GestionDispositivosAgregarSinDispositivoViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteNoTengoDispositivoCommand()
        {
            return true;
        }

        private async Task ExecuteNecesitoAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<GestionDispositivosAgregarNecesitoAyudaViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private IEnumerable<ValidacionSca> GenerarValidacionesSCA()
        {
            // One validation of type Canal, sent to FinalizarProceso.
            return new List<ValidacionSca>()
            {
                new ValidacionSca() { Tipo = TipoCampoSca.Canal, Valor = "canal#secure_device" }
            };
        }

        /// <summary>
        /// Awaits whichever finishes first: the task built by startTask, given a token linked to
        /// the caller's token and an internal timeout source, or a delay of the given timeout. If
        /// the task wins, its result or exception comes back; otherwise TimeoutException is thrown.
        /// </summary>
        private async Task<TResult> CancelAfterAsync<TResult>(Func<CancellationToken, Task<TResult>> startTask, TimeSpan timeout, CancellationToken cancellationToken)
        {
            using (var timeoutCancellation = new CancellationTokenSource())
            using (var combinedCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, timeoutCancellation.Token))
            {
                var originalTask = startTask(combinedCancellation.Token);
                var delayTask = Task.Delay(timeout, timeoutCancellation.Token);
                var completedTask = await Task.WhenAny(originalTask, delayTask);
                // Cancelling the timeout source stops a pending delay and, through the linked
                // source, tells the started task to stop when the delay won.
                timeoutCancellation.Cancel();

                if (completedTask == originalTask)
                {
                    // Awaiting rethrows the task's exception, including a cancellation caused by
                    // the caller's token.
                    return await originalTask;
                }
                else
                {
                    throw new TimeoutException();
                }
            }
        }

        /// <summary>
        /// Inicializado, Reintento and EnCurso (still awaiting approval) wait and check again. Every
        /// other state is returned at once. Null is returned only when cancellation is seen at the
        /// loop check. A cancellation during Task.Delay throws OperationCanceledException instead.
        /// </summary>
        private async Task<ScaReintentarProcesoResponse> ComprobarEstadoProceso(CancellationToken cts)
        {
            // Counts completed waits so only the first one uses the longer interval.
            var intento = 0;
            while (!cts.IsCancellationRequested)
            {
                var resultado = await _scaManager.ComprobarEstadoProceso(procesoPendiente.IdProcesoSca, OperacionSca.ControlDispositivos_Registro_ComprobarEstado);
                switch (resultado.Estado)
                {
                    case EstadoProcesoSca.Exitoso:
                        return resultado;
                    case EstadoProcesoSca.EnCurso:
                    case EstadoProcesoSca.Inicializado:
                    case EstadoProcesoSca.Reintento:
                        // Example: waits are 10 s, then 6 s each, so checks run at about 0, 10, 16
                        // and 22 s plus request time. A cancelled token throws here instead of
                        // letting the loop return null.
                        await Task.Delay(GetEsperaEntreReintentos(intento), cts);
                        intento++;
                        break;
                    default:
                        return resultado;
                }
            }
            return null;
        }

        /// <summary>
        /// Used by both timeout paths in IniciarPolling.
        /// </summary>
        private async Task HandleTimeOut()
        {
            // Mostrar alerta de tiempo agotado
            await _navigationService.ShowAlertDialogAsync("La validación ha expirado por favor inténtalo de nuevo");

            // Cerrar pagina
            await _navigationService.Close(this);
        }

        /// <summary>
        /// Returns 10000 ms for attempt 0 and 6000 ms for any later attempt.
        /// </summary>
        private int GetEsperaEntreReintentos(int intento)
        {
            if (intento == 0)
            {
                return EsperaEntreReintentosInicial;
            }
            return EsperaEntreReintentos;
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ??
                       (_cerrarCommand = new MvxAsyncCommand(async () =>
                           {
                               await ExecuteCerrarCommand();
                           }
                       ));
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Returns to the root view on every platform; errors are shown without the flag
                // set to true.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Analytics data for step 2 of the new device process, status "en curso"; origin and
        /// transaction ID come from Flat and are null when it is absent.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new DataLayerBuilder()
            .WithSubsections("control dispositivos", "alta nuevo dispositivo",
            "2 informacion proceso")
            .WithProductType("control dispositivos")
            .WithProcessStep("2")
            .WithProcessType("operativa cliente")
            .WithProcessName("alta nuevo dispositivo")
            .WithProcessStatus("en curso")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithEvent(2, InputParameter?.Flat?.TransactionId)
            .Build();
        }

    }
}
