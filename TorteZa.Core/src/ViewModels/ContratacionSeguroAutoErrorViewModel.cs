/*
 * Backs the error screen that ends the car insurance contracting flow. On initialization it runs
 * the base setup, sets the title and sends one analytics state event. That event is built from the
 * Flat data and the ProcessRate carried in the arguments. Its only command takes the user back to
 * the root view, and back navigation reuses the same path. Any exception is handed to
 * HandleTalvotixError, and IsBusy is always cleared afterwards.
 */
using MvvmCross.Commands;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ProcessRate ends up as the analytics process rate; the signing screen fills it with the
    /// payment mode as text. Product and transaction fields come from Flat, inherited from the base
    /// arguments.
    /// </summary>
    public class ContratacionSeguroAutoErrorViewModelArgs : BaseViewModelArgs
    {
        public string? ProcessRate { get; set; }
    }
    public class ContratacionSeguroAutoErrorViewModel : BaseReturnableWizardViewModel<ContratacionSeguroAutoErrorViewModelArgs>
    {
        /// <summary>
        /// Both flags are read by the base wizard class: this screen is a non-returnable checkpoint
        /// and cancels through the close control.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        private IMvxAsyncCommand _volverAInicioCommand;

        public ContratacionSeguroAutoErrorViewModel() : base()
        {
        }

        /// <summary>
        /// Base initialization runs first. If the title or the analytics call throws, the error
        /// goes to HandleTalvotixError with true, and the finally block still resets IsBusy.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                RegistrarErrorFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Built on first access and cached in _volverAInicioCommand, so every binding shares one
        /// instance; it can always execute.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
        async () =>
        {
            await ExecuteVolverAInicioCommand();
        },
        () =>
        {
            return CanExecuteVolverAInicioCommand();
        }));

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Presents the root view through RootViewPresentationHint(false) instead of
                // stepping back to the previous wizard page; failures are reported with false as
                // the second argument.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        /// <summary>
        /// Back navigation gives the same result as the button, so the user cannot return to the
        /// failed signing step.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAInicioCommand();
        }
        public override Dictionary<string, string>? GenerarDataLayer()
        {
            // Se enviará el evento directamente desde el método RegistrarErrorFlat.
            return null;
        }

        /// <summary>
        /// Every Flat field is read with null-conditional access, so a missing Flat sends null
        /// product name, code, transaction id, term and origin. The page content type is "error: "
        /// followed by the localized description.
        /// </summary>
        public void RegistrarErrorFlat()
        {
            // Constantes de la página
            var pageNameAnalytics = "seguro de auto"; 
            var processName = "contratacion seguro de auto";

            // Construye el Data Layer y dispara el evento completo.
            var dataLayer = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", pageNameAnalytics, "resumen operacion", GetLocalizedText("Titulo"), "", "")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithPageContentType("error: " + GetLocalizedText("Descripcion"))
                .WithProductType("seguros")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter.Flat?.ProductCode)
                .WithTransactionID(InputParameter.Flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName(processName)
                .WithProcessRate(InputParameter.ProcessRate)
                .WithProcessTerm(InputParameter.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .Build();

            this.TrackState(dataLayer);
        }
    }
}
