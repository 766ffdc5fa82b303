using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Logging;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Argumentos de entrada para <see cref="BizumSolicitarErrorViewModel"/> que contiene la información del error del proceso de solicitar Bizum.
    /// </summary>
    public class BizumSolicitarErrorViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Mensaje con el error sucedido del proceso.
        /// </summary>
        public string MensajeError { get; set; }
    }

    /// <summary>
    /// ViewModel para la pantalla de error del proceso de solicitar Bizum.
    /// </summary>
    public class BizumSolicitarErrorViewModel : BaseReturnableWizardViewModel<BizumSolicitarErrorViewModelArgs>
    {
        private string _MensajeError;
        private IMvxAsyncCommand _irAInicioCommand;

        /// <inheritdoc />
        protected override bool IsNonReturnableCheckpoint => true;

        /// <inheritdoc />
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Constructor.
        /// </summary>
        public BizumSolicitarErrorViewModel()
        { }

        /// <inheritdoc />
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // When the caller passes no arguments or a null message, the localized default
                // description is shown, so the analytics record below always gets some text.
                MensajeError = InputParameter?.MensajeError ?? GetLocalizedText("Descripcion");
                // Tracking runs after MensajeError is set because the page content type is built
                // from it; moving it earlier would record "error: " with no message.
                RegistrarErrorFlat();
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

        /// <summary>
        /// Mensaje con el resultado del proceso.
        /// </summary>
        public string MensajeError
        {
            get => _MensajeError;
            set => SetProperty(ref _MensajeError, value);
        }

        /// <summary>
        /// Comando para redirigir al Home.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand =>
            _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(
                async () => await ExecuteIrAInicioCommand(),
                () => CanExecuteIrAInicioCommand()));

        /// <summary>
        /// Acción ejecutada al pulsar 'OnCancel' o 'BackButton'.
        /// Lanza el comando que permite cerrar el View y retornar a la pantalla Home.
        /// </summary>
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // Returns to the root view and discards the whole request flow, since this screen
                // is a checkpoint that cannot be returned to.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                // The second argument is false here but not in Initialize, so navigation failures
                // are handled differently from setup failures.
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Aborta el proceso.
        /// </summary>
        /// <returns>Tarea asíncrona representando el resultado de la acción.</returns>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        /// <inheritdoc/>
        public override Task OnBackNavigation()
        {
            // Back behaves like cancel and goes to the root view instead of the previous wizard
            // step.
            return _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        /// <summary>
        /// Sends the failure to Adobe Analytics; every Flat field may be null when no arguments or
        /// no Flat data were passed, and null values are handed straight to the builder.
        /// </summary>
        private void RegistrarErrorFlat()
        {
            var builder = new AdobeAnalyticsService.DataLayerBuilder();

            TrackState(builder
                .WithPageContentType($"error: {MensajeError}")
                .WithSubsections("cuentas", "solicitar bizum", "error", GetLocalizedText("Titulo"), "", "")
                .WithProductName("bizum")
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("operativa cliente")
                .WithProcessName("solicitar bizum")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
    }
}
