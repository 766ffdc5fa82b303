/*
 * Starts the contribution from the operation id the simulation left in the input, and builds the
 * signature control from the start's response. Its own FirmarCommand is wired into that control.
 * When the control returns a finished signature, the contribution is finished through the pension
 * plans manager. Firma stays null until a start succeeds, so signing can't run before then. The
 * same input is forwarded to the confirmation.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Signing step of the one-off pension plan contribution: it starts the simulated contribution,
    /// hosts the signature control and finishes the contribution; success opens the confirmation,
    /// a refused start or finish the error step.
    /// </summary>
    public class AportacionExtraordinariaPensionesFirmaViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPensionesDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Any failure while starting goes to HandleTalvotixError with its default
                // arguments, and Firma is left null.
                await InicializarOperacion();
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

        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand);

        /// <summary>
        /// A null result from Firmar means nothing is finished and the user stays on this screen.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // The signature control does the signing; this screen only reacts to its result.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // The exception carries the operation to finish. The control gets a callback that
                // finishes the contribution with it, along with the screen title.
                IPlanesPensionesManager _planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _planesManager.FinalizarAltaAportacionPlan(fex.OperacionFirmaFinalizar.ToServiceRequest());
                }, Title);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Starts the contribution from the simulation's operation; a start with an error opens the
        /// error step and no signature control is made.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var response = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().IniciarAportacionPlan(new IniciarAportacionPlanRequest
            {
                IdOperacion = InputParameter.IdOperacion
            });
            if (response.Error)
            {
                await _navigationService.Navigate<AportacionExtraordinariaPensionesErrorViewModel>();
            }
            else
            {
                // Error is copied although only an error-free response reaches this branch.
                OperacionFirmaIniciar operacionFirmaIniciar = new()
                {
                    Error = response.Error,
                    Mensaje = response.Mensaje,
                    UrlFirma = response.UrlFirma,
                    IdOperacion = response.IdOperacion,
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The control is given this screen's command before InicializarFirma, so signing
                // from inside the control runs ExecuteFirmarCommand and its CanExecute rule.
                Firma.FirmarCommand = FirmarCommand;
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Only an EstadoFirma of OK counts as success; any other state opens the error step.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                FinalizarAportacionPlanResponse response = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().FinalizarAltaAportacionPlan(operacionFirmaFinalizar.ToServiceRequest());
                if (response.EstadoFirma == EstadoFirmaPlanEnum.OK)
                {
                    // Private data is deleted only on an OK finish, before the confirmation opens;
                    // the error path leaves it in place.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    await _navigationService.Navigate<AportacionExtraordinariaPensionesConfirmacionViewModel, AportacionExtraordinariaPensionesConfirmacionViewModelArgs>(new AportacionExtraordinariaPensionesConfirmacionViewModelArgs
                    {
                        DatosAportacionExtraordinaria = InputParameter?.DatosAportacionExtraordinaria,
                        Flat = InputParameter?.Flat
                    });
                }
                else
                {
                    await _navigationService.Navigate<AportacionExtraordinariaPensionesErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: false);
            }
        }
    }
}
