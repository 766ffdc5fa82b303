/*
 * View model for a step of the life insurance contracting wizard where the user reads the
 * data-treatment text and has to accept it before moving on. Initialize loads master data through
 * ISegurosVidaManager to fill TextoPublicidad, then records an analytics state built from the Flat
 * values of the input arguments. AceptarInformacionCommand flips Aceptado, and that makes
 * ContinuarCommand re-check whether it can run. ContinuarCommand asks the manager for the saved
 * questionnaire state of the case and navigates to one of three screens, passing on Flat and, for
 * two of them, DatosSeguro.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppCondicionesViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppCondicionesViewModelArgs>
    {
        /// <summary>
        /// Resolved once in the constructor and used both for the master data call and for the
        /// questionnaire status check.
        /// </summary>
        private readonly ISegurosVidaManager _segurosVidaManager;

        /// <summary>
        /// Indica si el checkpoint actual es no retornable.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        // Se debe utilizar la "X" para cerrar en lugar de la flecha atrás
        public override bool UsarAspaParaCancelar => true;

        public ContratacionSegurosVidaAppCondicionesViewModel()
        {
            _segurosVidaManager = Mvx.IoCProvider.Resolve<ISegurosVidaManager>();

        }

        public override async Task Initialize()
        {
            // The base initialization runs outside the try, so its failures do not reach
            // HandleTalvotixError and IsBusy has not been set yet.
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                GetDatosMaestrosResponse GetDatosMaestrosResponse = await _segurosVidaManager.GetDatosMaestros();

                // Null-propagated, so a null response leaves the text empty instead of throwing.
                TextoPublicidad = GetDatosMaestrosResponse?.TextoTratamientoDatosPublicidad;

                // Tracking runs only after the master data call succeeds; if that call throws, the
                // catch block skips the analytics state.
                TratamientoFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Cleared in finally so the busy indicator is released on both success and
                // failure.
                IsBusy = false;
            }
        }

        private string _textoPublicidad;
        public string TextoPublicidad
        {
            get { return _textoPublicidad; }
            set { SetProperty(ref _textoPublicidad, value); }
        }

        private bool _aceptado;
        public bool Aceptado
        {
            get { return _aceptado; }
            set
            {
                SetProperty(ref _aceptado, value);
                // Raised on every set, even when the value does not change, so the enabled state
                // of ContinuarCommand always follows Aceptado.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _aceptarInformacionCommand;
        /// <summary>
        /// Created lazily on first access and cached in the backing field; each execution inverts
        /// the acceptance flag, so two taps return it to its previous value.
        /// </summary>
        public IMvxCommand AceptarInformacionCommand => _aceptarInformacionCommand ??= new MvxCommand(async () => await ExecuteAceptarInformacionCommand());
        private async Task ExecuteAceptarInformacionCommand()
        {
            try
            {
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// The can-execute predicate reads Aceptado; without the RaiseCanExecuteChanged call in its
        /// setter, bound controls would not refresh when acceptance changes.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => Aceptado);
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // Checked with the case id before any branch, so the stored questionnaire state
                // takes priority over the PrecisaCumplimentarCuestionario flag below.
                ComprobarEstadoFormularioResponse cfgResp = await _segurosVidaManager.CheckFormularioGuardado(InputParameter.DatosSeguro.CaseId);

                // A questionnaire already completed for this case and found not issuable stops
                // the flow on that screen and skips the questionnaire branches.
                if (cfgResp.EstadoFormulario == EstadoCuestionario.CumplimentadoNoEmitible)
                {
                    var args = new ContratacionSegurosVidaAppNoEmitibleViewModelArgs()
                    {
                        Flat = InputParameter.Flat
                    };

                    await _navigationService.Navigate<ContratacionSegurosVidaAppNoEmitibleViewModel, ContratacionSegurosVidaAppNoEmitibleViewModelArgs>(args);
                    return;
                }

                // When the insurance still requires the questionnaire the flow goes to the screen
                // that starts it; otherwise it goes to the with-questionnaire screen, both
                // receiving the same DatosSeguro and Flat.
                if (InputParameter.DatosSeguro.PrecisaCumplimentarCuestionario)
                {
                    var navArgs = new ContratacionSegurosVidaAppIniciarCuestionarioViewModelArgs()
                    {
                        DatosSeguro = InputParameter?.DatosSeguro,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<ContratacionSegurosVidaAppIniciarCuestionarioViewModel, ContratacionSegurosVidaAppIniciarCuestionarioViewModelArgs>(navArgs);
                }
                else
                {
                    var navArgs = new ContratacionSegurosVidaAppConCuestionarioViewModelArgs()
                    {
                        DatosSeguro = InputParameter?.DatosSeguro,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<ContratacionSegurosVidaAppConCuestionarioViewModel, ContratacionSegurosVidaAppConCuestionarioViewModelArgs>(navArgs);
                }
            }
            catch (Exception ex)
            {
                // Errors from navigation or the status check are passed with false as the second
                // argument, unlike Initialize, which uses the default.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Genera la información para la capa de datos, dependiendo de la plataforma será manager o analyticsservice.
        /// </summary>  
        /// <returns>Estado clave-valor con la información en la dataLayer.</returns>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends a single analytics state through TrackState; the Flat values are null-propagated,
        /// so a missing InputParameter or Flat leaves those fields null instead of throwing.
        /// </summary>
        private void TratamientoFlat()
        {
            TrackState(
                new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", "simulacion seguro Ibervida Personal", "2 condiciones tratamiento", "", "", "")
                .WithProductName("seguro Ibervida Personal")
                .WithProductType("seguros")
                .WithProductCode("")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("2")
                .WithProcessType("simulacion")
                .WithProcessName("simulacion seguro Ibervida Personal")
                .WithProcessStatus("en curso")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                .Build());
        }

    }
    /// <summary>
    /// Argument type that adds no members to BaseViewModelArgs.
    /// </summary>
    public class ContratacionSegurosVidaAppConfigurarViewModelArgs : BaseViewModelArgs
    {
    }
}
