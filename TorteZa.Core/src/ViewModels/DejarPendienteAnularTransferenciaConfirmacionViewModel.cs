/*
 * Shows the closing screen of an operation, with error texts or confirmation texts chosen from the
 * input arguments, and offers a single way out. Initialize reads HasError and EsMultifirma from
 * InputParameter and fills Titulo, Descripcion and ButtonText. For a successful result with an
 * expiry date, it also sets Mensaje and EsFechaCaducidadRoja. The button, the cancel request and
 * back navigation all run VolverAInicioCommand. That command opens the multi-signature pending
 * list or returns to the root view, depending on EsMultifirma.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Helpers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Models;
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;

namespace TorteZa.Core.ViewModels
{
    public class DejarPendienteAnularTransferenciaConfirmacionViewModel
            : BaseReturnableWizardViewModel<DejarPendienteAnularTransferenciaConfirmacionViewModelArgs>
    {
        // -----------------------------
        // Opcionales
        // -----------------------------
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public DejarPendienteAnularTransferenciaConfirmacionViewModel() : base() { }




        // -----------------------------
        // Initialize (patrón ParcialBase)
        // -----------------------------
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy stays raised for the whole setup and is cleared in the finally block,
                // even when an exception is reported.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                HasError = InputParameter.HasError;
                EsMultifirma = InputParameter.EsMultifirma;

                // On error the button always reads VolverAInicio, even for multi-signature input,
                // but the command still routes by EsMultifirma, which was set just above.
                if (HasError)
                {
                    Titulo = GetLocalizedText("TituloError");
                    Descripcion = GetLocalizedText("DescripcionError");
                    ButtonText = GetLocalizedText("VolverAInicio");
                }
                else
                {
                    Titulo = GetLocalizedText("TituloConfirmacion");
                    Descripcion = GetLocalizedText("DescripcionConfirmacion");
                    ButtonText = EsMultifirma ? GetLocalizedText("VolverAMultifirma") : GetLocalizedText("VolverAInicio");

                    // With no expiry date, Mensaje stays null and EsFechaCaducidadRoja stays
                    // false.
                    if (InputParameter?.FechaCaducidad.HasValue == true)
                    {
                        // Both sides are cut to dates, so the time of day is ignored: an expiry
                        // today at 09:00 gives 0 even when checked at 18:00, tomorrow gives 1 and
                        // yesterday gives -1.
                        var dias = (InputParameter?.FechaCaducidad?.Date - DateTime.Today.Date).Value.Days;
                        // Only an expiry that falls today produces a message and the red flag; any
                        // other day count, past or future, clears both.
                        if (dias == 0)
                        {
                            // The localized template receives the expiry time as HH:mm, for
                            // example 14:30 for an expiry at 14:30 today.
                            Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy"), InputParameter?.FechaCaducidad?.ToString("HH:mm"));
                            EsFechaCaducidadRoja = true;
                        }
                        else
                        {
                            Mensaje = string.Empty;
                            EsFechaCaducidadRoja = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Initialization failures go to HandleTalvotixError with true as the second
                // argument; the command path passes false instead.
                await HandleTalvotixError(
                    ex,
                    true,
                    "Client Operation",
                    "",
                    -1,
                    "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        // -----------------------------
        // State
        // -----------------------------

        private bool _HasError = false;
        public bool HasError
        {
            get { return _HasError; }
            set { SetProperty(ref _HasError, value); }
        }

        private bool _esMultifirma = false;
        public bool EsMultifirma
        {
            get { return _esMultifirma; }
            set { SetProperty(ref _esMultifirma, value); }
        }

        private string _Titulo = null;
        public string Titulo
        {
            get { return _Titulo; }
            set { SetProperty(ref _Titulo, value); }
        }

        private string _Descripcion = null;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { SetProperty(ref _Descripcion, value); }
        }

        private string _buttonText = null;
        public string ButtonText
        {
            get { return _buttonText; }
            set { SetProperty(ref _buttonText, value); }
        }

        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                // The command is built on first access and cached. With allowConcurrentExecutions
                // set to false, MvvmCross reports CanExecute as false while an execution is still
                // running.
                _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteVolverAInicioCommand();
                    },
                    () => { return CanExecuteVolverAInicioCommand(); },
                    false
                );
                return _volverAInicioCommand;
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                 // EsMultifirma alone picks the destination; HasError does not affect routing.
                 if (EsMultifirma)
                {
                
                    await _navigationService.Navigate<MultiFirmaOperacionesPendientesFirmaViewModel>();
                }
                else
                {
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(
                    ex,
                    false,
                    "Client Operation",
                    "",
                    -1,
                    "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }



        private string _mensaje = null;
        public string Mensaje
        {
            get { return _mensaje; }
            set { SetProperty(ref _mensaje, value); }
        }

        private bool _esFechaCaducidadRoja = false;
        public bool EsFechaCaducidadRoja
        {
            get { return _esFechaCaducidadRoja; }
            set { SetProperty(ref _esFechaCaducidadRoja, value); }
        }


        // -----------------------------
        // Comportamiento "Back"
        // -----------------------------
        // Esta vista solo debería tener "Volver al inicio", así que anulamos ambos comportamientos.

        public override async Task<bool> OnCancelRequested()
        {
            // Cancel and back both run the same command, so leaving the screen by any route ends
            // where the button leads; the command itself reports its own errors.
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
