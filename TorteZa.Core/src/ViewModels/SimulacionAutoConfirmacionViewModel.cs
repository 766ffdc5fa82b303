/*
 * Final screen of the car insurance simulation, shown once the simulation is saved. Initialize
 * sets the localized title and sends an analytics state built from the received DatosSeguroAuto
 * and Flat data. From here the user can move on to contracting, which forwards the same
 * DatosSeguroAuto and Flat objects to ContratacionSeguroAutoViewModel, or go to the root view. The
 * back action takes that same route to the root rather than returning to the previous wizard step.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Threading.Tasks;
using MvvmCross;
using TorteZa.Core.ViewModels;
using MvvmCross.Logging;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }

    public class SimulacionAutoConfirmacionViewModel : BaseReturnableWizardViewModel<SimulacionAutoConfirmacionViewModelArgs>
    {
        PropiedadesFlat _flat;

        protected override bool IsNonReturnableCheckpoint => true;     
      public override bool UsarAspaParaCancelar => true;

        public SimulacionAutoConfirmacionViewModel() : base()
        {

        }

        /// <summary>
        /// Base initialization runs before the try, so the error handler covers only the title
        /// lookup and analytics tracking. IsBusy is cleared in finally whether tracking succeeds or
        /// fails.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                SimulacionAutoConfirmacionFlat();
            }
            catch (Exception ix)
            {
                await HandleTalvotixError(ix, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        IMvxAsyncCommand _contratarCommand;
        public IMvxAsyncCommand ContratarCommand
        {
            get
            {
                // The command is created on first read and then cached, so every binding shares
                // one instance. CanExecuteContratarCommand always returns true, so the command is
                // never disabled.
                return _contratarCommand ?? (_contratarCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteContratarCommand();
                    }, () =>
                    {
                        return CanExecuteContratarCommand();
                    }));
            }
        }

        async Task ExecuteContratarCommand()
        {
            try
            { 
                // Both values are passed on as the same references, so the contracting step works
                // on the object that the earlier simulation screens filled. A null InputParameter
                // yields args with both values null.
                var args = new ContratacionSeguroAutoViewModelArgs()
                {
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto,
                    Flat = InputParameter?.Flat,
                };

                await _navigationService.Navigate<ContratacionSeguroAutoViewModel, ContratacionSeguroAutoViewModelArgs>(args);

            }
            catch (Exception ix)
            {
                await HandleTalvotixError(ix, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        bool CanExecuteContratarCommand()
        {
            return true;
        }

        IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteVolverAInicioCommand();
                    }, () =>
                    {
                        return CanExecuteVolverAInicioCommand();
                    }));
            }
        }

        async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Passes a RootViewPresentationHint with animation off through ChangePresentation,
                // which leaves the wizard for the root view. A failure goes to the same handler
                // used by ContratarCommand.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false), default);
            }
            catch (Exception ix)
            {
                await HandleTalvotixError(ix, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        bool CanExecuteVolverAInicioCommand()
        {
            return true;

        }

        /// <summary>
        /// Back reuses the return-to-start path, so pressing back here leaves the flow instead of
        /// reopening the previous step.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAInicioCommand();
        }

        /// <summary>
        /// Returns null; analytics for this screen are sent by SimulacionAutoConfirmacionFlat
        /// during Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void SimulacionAutoConfirmacionFlat()
        {
            // The section, area, type and process values are fixed. Product name and code come
            // from InputParameter.Flat and stay null when Flat or InputParameter is null.
            var dataLayerBuilder = new TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", "seguro de auto", "simulacion guardada", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProductType("seguros")
                .WithProcessType("simulacion")
                .WithProcessName("simulacion seguro de auto");

            // The rate is the new policy's payment method turned into text by interpolation. A
            // null InputParameter or DatosSeguroAuto gives an empty string, while a null
            // Simulacion or PreferenciasNuevaPoliza throws, and Initialize catches it.
            TrackState(dataLayerBuilder
              .WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}")
              .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
              .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
              .WithTransactionID(InputParameter?.Flat?.TransactionId)
              .Build());
        }
    }
}
