using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix_Omnicanalidad.Firma;
using Jaltatix.ServicioFirma.Contract;
using Jaltatix.Utils.Contract.Dto;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AnularOrdenPensionesFirmaViewModelArgs : BaseViewModelArgs
    {
        public OrdenPensionesListItem OrdenSeleccionada { get; set; }
        public CuentasPlanPensionesItemViewModel CuentaSeleccionada { get; set; }
    }

    /// <summary>
    /// Requests a signature code and, if granted, cancels the order. It is not a checkpoint, so the
    /// user may return here.
    /// </summary>
    public class AnularOrdenPensionesFirmaViewModel : BaseReturnableWizardViewModel<AnularOrdenPensionesFirmaViewModelArgs>
    {
        private MvxAsyncCommand _firmarCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public AnularOrdenPensionesFirmaViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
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

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteFirmarCommand();
                }, () => CanExecuteFirmarCommand());
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The signing manager is initialised with the current view name before any code is
                // requested.
                await _firmManager.Initialize(_navigationService.GetCurrentViewName());

                // The cancellation runs only if a code was obtained; otherwise nothing is
                // cancelled and the app returns home.
                if (await _firmManager.SolicitarCodigo(Flat))
                {
                    IPlanesPensionesManager planesPensionesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();

                    var firmaResult = await planesPensionesManager.AnularOrdenPensionesPlanes(InputParameter.OrdenSeleccionada.Id);
                    FirmaStatusCode firmaStatus = firmaResult.firmStatusCode;
                    bool ordenAnuladaCorrectamente = firmaResult.operationResult;

                    // El resultado de la firma es correcto y por ende la orden se ha borrado/anulado correctamente
                    if (firmaStatus.FirmaCorrecta() && ordenAnuladaCorrectamente)
                    {
                        await _navigationService.Navigate<AnularOrdenPensionesConfirmacionViewModel, AnularOrdenPensionesConfirmacionViewModelArgs>(
                            new AnularOrdenPensionesConfirmacionViewModelArgs() { OrdenSeleccionada = InputParameter?.OrdenSeleccionada, CuentaSeleccionada = InputParameter?.CuentaSeleccionada });

                        return;
                    }
                    else
                    {
                        // Problema durante la firma on la operación o ambas cosas
                        await _navigationService.Navigate<AnularOrdenPensionesErrorViewModel, AnularOrdenPensionesErrorViewModelArgs>(new AnularOrdenPensionesErrorViewModelArgs());

                        return;
                    }
                }

                await _navigationService.ChangePresentation(new RootViewPresentationHint(typeof(HomeViewModel)));
            }
            catch (Exception ex)
            {
                // Any exception, even before the call, shows the error screen, so a failure never
                // leaves the user on this screen.
                await _navigationService.Navigate<AnularOrdenPensionesErrorViewModel, AnularOrdenPensionesErrorViewModelArgs>(new AnularOrdenPensionesErrorViewModelArgs());
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
    }
}
