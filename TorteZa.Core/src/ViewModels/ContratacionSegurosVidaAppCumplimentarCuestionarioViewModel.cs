/*
 * Shows the life-insurance questionnaire at a URL taken from the input arguments and polls the
 * server until the questionnaire is saved. Initialize sets Url. The view's appearance starts a
 * repeating timer and its disappearance stops it, so polling only runs while the screen is shown.
 * Each tick asks ISegurosVidaManager for the form state of the case. Depending on that state, it
 * navigates to the precontractual, non-issuable or error screen, or keeps waiting until a tick
 * limit sends the user to the root view. The triggerValidarFormulario timer and the ticks counter
 * are the state shared by the lifecycle methods and the tick handler.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using MvvmCross;
using System;
using System.Threading.Tasks;
using System.Timers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the insurance data this screen needs; DatosSeguro supplies the questionnaire URL and
    /// the case id used for polling.
    /// </summary>
    public class ContratacionSegurosVidaAppCumplimentarCuestionarioViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroItemViewModel DatosSeguro { get; set; }
    }

    public class ContratacionSegurosVidaAppCumplimentarCuestionarioViewModel : BaseReturnableWizardViewModel<
        ContratacionSegurosVidaAppCumplimentarCuestionarioViewModelArgs>
    {
        #region Properties
        /// <summary>
        /// Polling period in milliseconds: one status check every 10 seconds.
        /// </summary>
        private const int VALIDAR_FORMULARIO_TICK_INTERVAL = 10000;
        /// <summary>
        /// Number of pending answers tolerated; because ticks is post-incremented, the timeout
        /// fires on the 181st pending answer, about 181 × 10 s ≈ 30 minutes of polling.
        /// </summary>
        private const int VALIDAR_FORMULARIO_TICK_LIMIT = 180;
        /// <summary>
        /// Counts pending answers; StartTriggerFormulario does not reset it, so the count carries
        /// over if the view disappears and appears again.
        /// </summary>
        private int ticks;

        public override bool UsarAspaParaCancelar => true;
        protected override bool IsNonReturnableCheckpoint => true;

        #endregion
        public ContratacionSegurosVidaAppCumplimentarCuestionarioViewModel()
        {
        }    

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Keeps the idle timeout from ending the session while the user fills in the
                // questionnaire.
                BypassIdleTimeoutKick = true;

                // Url is bound to the view; a null DatosSeguro throws here and the exception goes
                // to HandleTalvotixError.
                Url = InputParameter.DatosSeguro.UrlCuestionario;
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

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            StartTriggerFormulario();
        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();
            StopTriggerFormulario();
        }

        #region Bindings

        private string _url;
        public string Url
        {
            get => _url;
            set => SetProperty(ref _url, value);
        }

        /// <summary>
        /// At most one timer exists at a time; null means polling is off.
        /// </summary>
        private System.Timers.Timer triggerValidarFormulario { get; set; }
        public void StartTriggerFormulario()
        {
            // Stopping first avoids a second timer and a duplicate Elapsed subscription when the
            // view appears again.
            if (triggerValidarFormulario != null)
                StopTriggerFormulario();

            triggerValidarFormulario = new System.Timers.Timer(VALIDAR_FORMULARIO_TICK_INTERVAL);
            // AutoReset keeps the timer firing every interval until StopTriggerFormulario is
            // called.
            triggerValidarFormulario.AutoReset = true;
            triggerValidarFormulario.Elapsed += TriggerValidarFormulario_Elapsed; ;
            triggerValidarFormulario.Start();
        }

        private void StopTriggerFormulario()
        {
            if (triggerValidarFormulario != null)
            {
                // Disabling and unsubscribing before Dispose keeps later intervals from reaching
                // the handler; setting null lets the next Start or Stop see that polling is off.
                triggerValidarFormulario.Enabled = false;
                triggerValidarFormulario.Elapsed -= TriggerValidarFormulario_Elapsed;
                triggerValidarFormulario.Stop();
                triggerValidarFormulario.Dispose();
                triggerValidarFormulario = null;
            }
        }

        /// <summary>
        /// Determinar que se ha finalziado el formulario
        /// </summary>
        private async void TriggerValidarFormulario_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // System.Timers.Timer raises this on a thread-pool thread; if the arguments lack a
                // case id, null is passed on as is.
                var comprobarEstadoResponse = await Mvx.IoCProvider.Resolve<ISegurosVidaManager>().CheckFormularioGuardado(InputParameter?.DatosSeguro?.CaseId);

                if (!comprobarEstadoResponse.Rejected)
                {
                    switch (comprobarEstadoResponse.EstadoFormulario)
                    {
                        case EstadoCuestionario.CumplimentadoEmitible:
                            // Each final state stops polling before navigating, so the timer does
                            // not fire again while the screen is left.
                            StopTriggerFormulario();
                            ContratacionSegurosVidaAppPreContractualViewModelArgs preContractualArgs = new()
                            {
                                DatosSeguro = InputParameter?.DatosSeguro,
                                Flat = this.InputParameter?.Flat                                
                            };
                            await _navigationService.Navigate<ContratacionSegurosVidaAppPreContractualViewModel, ContratacionSegurosVidaAppPreContractualViewModelArgs>(preContractualArgs);                            
                            break;
                        case EstadoCuestionario.CumplimentadoNoEmitible:
                            StopTriggerFormulario();
                            ContratacionSegurosVidaAppNoEmitibleViewModelArgs noEmitibleArgs = new()
                            {
                                Flat = this.InputParameter?.Flat
                            };
                            await _navigationService.Navigate<ContratacionSegurosVidaAppNoEmitibleViewModel, ContratacionSegurosVidaAppNoEmitibleViewModelArgs>(noEmitibleArgs);                            
                            break;
                        case EstadoCuestionario.Error:
                            StopTriggerFormulario();
                            await _navigationService.Navigate<ContratacionSegurosVidaAppErrorViewModel>();
                            break;
                        case EstadoCuestionario.PendienteCumplimentar:                            
                            // Example: after 180 pending answers ticks is 180; the next pending
                            // answer makes the comparison true, stops polling, shows the timeout
                            // alert and returns to the root view.
                            if (ticks++ >= VALIDAR_FORMULARIO_TICK_LIMIT)
                            {
                                StopTriggerFormulario();
                                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("TimeoutDescription"), GetLocalizedText("TimeoutTitle"), GetLocalizedSharedText("Ok"));
                                await _navigationService.ChangePresentation(new RootViewPresentationHint());
                            }
                            break;
                    }                    
                }
                else
                {
                    // A rejected check goes straight to the error screen.
                    await _navigationService.Navigate<ContratacionSegurosVidaAppErrorViewModel>();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion        
    }
}
