/*
 * Shows the final screen after a transfer has been left pending, either as an error or as a
 * confirmation. Initialize copies HasError and EsMultifirma from the incoming args and fills the
 * bound title, description and button texts from localized keys. On success it also builds an
 * expiry message from FechaCaducidad. The X button and back navigation both run
 * VolverAInicioCommand. That command returns either to the multi-signature pending list or to the
 * root view, depending on EsMultifirma.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class DejarPendienteTraspasosConfirmacionViewModel : BaseReturnableWizardViewModel<DejarPendienteTraspasosConfirmacionViewModelArgs>
    {
        // Campos privados
        private bool _HasError;
        /// <summary>
        /// Chooses both the button label and where VolverAInicioCommand navigates, so the two
        /// always agree.
        /// </summary>
        private bool _esMultifirma;
        private string _Titulo;
        private string _Descripcion;
        private string _buttonText;
        private IMvxAsyncCommand _volverAInicioCommand;
        private string _mensaje;
        /// <summary>
        /// Set to true only when the expiry falls today, so the view can show the deadline in red.
        /// </summary>
        private bool _esFechaCaducidadRoja;

        /// <summary>
        /// Overridden to true alongside the custom cancel and back handlers below, which take the
        /// user away instead of back into the wizard.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        // Constructor
        public DejarPendienteTraspasosConfirmacionViewModel()
        {
        }

        /// <summary>
        /// The base initialization runs first, so InputParameter and the localization helpers are
        /// ready before any text is read.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Inicializa tu ViewModel
                IsBusy = true;
                Title = GetLocalizedText("Title");
                HasError = InputParameter.HasError;
                EsMultifirma = InputParameter.EsMultifirma;

                // The error branch sets only the three texts, so Mensaje and EsFechaCaducidadRoja
                // keep their defaults and no expiry line appears.
                if (HasError)
                {
                    // Texto de error
                    Titulo = GetLocalizedText("TituloError");
                    Descripcion = GetLocalizedText("DescripcionError");
                    ButtonText = GetLocalizedText("VolverAInicio");
                }
                else
                {
                    // Texto de confirmación
                    Titulo = GetLocalizedText("TituloConfirmacion");
                    Descripcion = GetLocalizedText("DescripcionConfirmacion");
                    // In the error branch the label is always VolverAInicio, because the
                    // EsMultifirma check is made only here.
                    ButtonText = EsMultifirma ? GetLocalizedText("VolverAMultifirma") : GetLocalizedText("VolverAInicio");

                    // Verificar si hay fecha de caducidad
                    if (InputParameter?.FechaCaducidad != null)
                    {
                        // The day count compares calendar dates only, because both sides are
                        // truncated to midnight. Example: today at 23:00 and an expiry of tomorrow
                        // at 01:00 gives 1 day, not 0.
                        DateTime fechaHoy = DateTime.Today;
                        DateTime fechaCaducidad = InputParameter.FechaCaducidad?.Date ?? DateTime.Today;
                        
                        TimeSpan diferencia = fechaCaducidad - fechaHoy;
                        // Days is the whole-day part of the span, so a past expiry gives a
                        // negative value and falls to the last branch.
                        int diasRestantes = diferencia.Days;

                        // Formatear el mensaje según el tiempo restante
                        if (diasRestantes == 0)
                        {
                            // Example for the same day: an expiry today at 18:30 formats only the
                            // time, "18:30", into FechaLimiteHoy and marks it red.
                            Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy"), 
                                InputParameter.FechaCaducidad.Value.ToString("HH:mm"));
                            EsFechaCaducidadRoja = true;
                        }
                        else if (diasRestantes == 1)
                        {
                            // One day and several days produce the same text: the expiry date
                            // formatted as day/month/four-digit year, and not red.
                            Mensaje = string.Format(GetLocalizedText("FechaLimite"), 
                                fechaCaducidad.Date.ToString("dd/MM/yyyy"));
                            EsFechaCaducidadRoja = false;
                        }
                        else if (diasRestantes > 1)
                        {
                            Mensaje = string.Format(GetLocalizedText("FechaLimite"), 
                                fechaCaducidad.Date.ToString("dd/MM/yyyy"));
                            EsFechaCaducidadRoja = false;
                        }
                        else
                        {
                            // No mostrar mensaje si la fecha es pasada
                            Mensaje = string.Empty;
                            // For a past expiry Mensaje is set to empty rather than left null, and
                            // the red flag is cleared.
                            EsFechaCaducidadRoja = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The true flag is passed only from initialization; the command handler below
                // passes false.
                await this.HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region PROPIEDADES BINDEABLES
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
        /// The command is created lazily and cached, so every binding and both navigation overrides
        /// share one instance.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand
        (
            async () => await ExecuteVolverAInicioCommand(),
            () => CanExecuteVolverAInicioCommand()
        );

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                if (EsMultifirma)
                {
                    // Multi-signature flows return to the list of operations still pending
                    // signature instead of to the root view.
                    await _navigationService.Navigate<MultiFirmaOperacionesPendientesFirmaViewModel>();
                }
                else
                {
                    // A root presentation hint with animation off clears the navigation stack back
                    // to the app's first screen.
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
                }
            }
            catch (Exception ex)
            {
                // Navigation failures are reported through the shared handler and not rethrown, so
                // the X and back handlers always complete.
                await this.HandleTalvotixError(ex, false);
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

        // Override de OnCancelRequested - la X lleva a inicio
        public override async Task<bool> OnCancelRequested()
        {
            // Returning true reports the cancel as handled after the command has navigated away.
            await VolverAInicioCommand.ExecuteAsync();
            return true; // Handled
        }

        // Override de OnBackNavigation - Se ejecuta cuando se navega hacia atrás
        public override async Task OnBackNavigation()
        {
            // Al presionar atrás llevamos a inicio
            await VolverAInicioCommand.ExecuteAsync();
        }
        #endregion
    }
}
