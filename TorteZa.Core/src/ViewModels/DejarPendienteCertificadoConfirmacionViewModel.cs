/*
 * Shows the final screen after a certificate is left pending, choosing its title, description,
 * button text and an optional deadline message from the arguments passed in. Initialize copies
 * HasError and EsMultifirma first, and every later choice depends on them. An error skips the
 * deadline logic entirely. EsMultifirma decides both the button label and where
 * VolverAInicioCommand navigates. Cancel and back navigation both run that same command, so every
 * exit from the screen lands at the same destination.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments the previous step passes in. FechaCaducidad may carry a time of day, and that time
    /// is what the screen shows when the deadline falls today.
    /// </summary>
    public class DejarPendienteCertificadoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public bool HasError { get; set; }
        public DateTime? FechaCaducidad { get; set; }
        public bool EsMultifirma { get; set; }
    }

    public class DejarPendienteCertificadoConfirmacionViewModel : BaseReturnableWizardViewModel<DejarPendienteCertificadoConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        private bool _HasError;
        private bool _esMultifirma;
        private string _Titulo;
        private string _Descripcion;
        private string _buttonText;
        private IMvxAsyncCommand _volverAInicioCommand;
        private string _mensaje;
        private bool _esFechaCaducidadRoja;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // These are copied into properties because the branch below and
                // ExecuteVolverAInicioCommand read the properties, not InputParameter.
                HasError = InputParameter.HasError;
                EsMultifirma = InputParameter.EsMultifirma;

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

                    // Mensaje and EsFechaCaducidadRoja are only set inside this block. Without a
                    // date, or on the error path, they keep their defaults of null and false.
                    if (InputParameter?.FechaCaducidad.HasValue == true)
                    {
                        DateTime hoy = DateTime.Today;
                        // Both sides are cut to midnight, so the difference counts calendar days
                        // rather than elapsed hours: a deadline of tomorrow 08:00 seen today at
                        // 23:00 gives 1, not 0.
                        DateTime? fechaLimite = InputParameter?.FechaCaducidad?.Date;
                        DateTime fechaActual = hoy.Date;

                        // Calcular la diferencia en días
                        var diferenciaTiempo = fechaLimite - fechaActual;
                        // The check above guarantees that InputParameter and FechaCaducidad are
                        // both present, so the nullable difference is never null and .Value cannot
                        // throw.
                        int diferenciaDias = diferenciaTiempo.Value.Days;

                        // Aplicar lógica de caducidad
                        switch (diferenciaDias)
                        {
                            // When the deadline is today, only the time is shown (a FechaCaducidad
                            // at 14:30 formats as 14:30) and the message is flagged red.
                            case 0:
                                Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy"), InputParameter.FechaCaducidad?.ToString("HH:mm"));
                                EsFechaCaducidadRoja = true;
                                break;

                            case 1:
                                Mensaje = string.Format(GetLocalizedText("FechaLimite"), InputParameter.FechaCaducidad?.Date.ToString("dd/MM/yyyy"));
                                EsFechaCaducidadRoja = false;
                                break;

                            // Reached for any difference other than 0 and 1. A difference of 2 or
                            // more reuses the date message, while a negative difference (the date
                            // has already passed) clears the message.
                            default:
                                if (diferenciaDias >= 2)
                                {
                                    Mensaje = string.Format(GetLocalizedText("FechaLimite"), InputParameter.FechaCaducidad?.Date.ToString("dd/MM/yyyy"));
                                    EsFechaCaducidadRoja = false;
                                }
                                else
                                {
                                    Mensaje = string.Empty;
                                    EsFechaCaducidadRoja = false;
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes true here, whereas the command handler below passes false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public bool HasError
        {
            get => _HasError;
            set => SetProperty(ref _HasError, value);
        }

        public bool EsMultifirma
        {
            get => _esMultifirma;
            set => SetProperty(ref _esMultifirma, value);
        }

        public string Titulo
        {
            get => _Titulo;
            set => SetProperty(ref _Titulo, value);
        }

        public string Descripcion
        {
            get => _Descripcion;
            set => SetProperty(ref _Descripcion, value);
        }

        public string ButtonText
        {
            get => _buttonText;
            set => SetProperty(ref _buttonText, value);
        }

        /// <summary>
        /// Created on first read and cached, so the binding, OnCancelRequested and OnBackNavigation
        /// all share one instance.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), CanExecuteVolverAInicioCommand);

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Multi-signature flows go to the pending-operations list. All others reset to the
                // root view through a presentation hint.
                if (EsMultifirma)
                {
                    await _navigationService
                                    .Navigate<MultiFirmaOperacionesPendientesFirmaViewModel>();
                }
                else
                {
                    await _navigationService
                                   .ChangePresentation(new Presenters.RootViewPresentationHint());
                }
            }

            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        public string Mensaje
        {
            get => _mensaje;
            set => SetProperty(ref _mensaje, value);
        }

        public bool EsFechaCaducidadRoja
        {
            get => _esFechaCaducidadRoja;
            set => SetProperty(ref _esFechaCaducidadRoja, value);
        }

        /// <summary>
        /// Routes the cancel button through the same command as the main button, then returns true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }

}
