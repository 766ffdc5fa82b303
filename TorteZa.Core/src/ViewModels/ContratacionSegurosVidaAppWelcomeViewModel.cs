/*
 * Shows the welcome step of the life-insurance simulation. Initialize keeps the incoming analytics
 * properties, or creates them with origin "contratar productos". It then loads master data through
 * ISegurosVidaManager to get the coverage HTML, loads the welcome image and tracks the start of
 * the simulation. The start command passes the same analytics object to the configuration step.
 * The return command goes back to the root view.
 */
using TorteZa.Core.JaltatixManagers.Seguros;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Adds nothing of its own; the Flat value read in Initialize comes from BaseViewModelArgs.
    /// </summary>
    public class ContratacionSegurosVidaAppWelcomeViewModelArgs : BaseViewModelArgs
    {
    }
    public class ContratacionSegurosVidaAppWelcomeViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppWelcomeViewModelArgs>
    {
        /// <summary>
        /// Kept as a field but only read inside LoadDatosMaestros.
        /// </summary>
        private GetDatosMaestrosResponse datosMaestrosResponse;
        /// <summary>
        /// Shared by InicioSimulacionFlat and the start command, so the tracked state and the next
        /// step use the same object.
        /// </summary>
        private PropiedadesFlat _flat;
        private byte[] _rutaImagen;
        private string _coberturas;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public ContratacionSegurosVidaAppWelcomeViewModel()
        {
        }

        /// <summary>
        /// _flat is set before any call that can throw, so the start command still forwards it if
        /// loading fails. Unlike the summary screen, the catch block here sends no error analytics
        /// before HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                _flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "contratar productos" };

                await LoadDatosMaestros();

                //Cargamos la imagen
                RutaImagen = await ObtenerImagen("segurovidawelcome");

                //adobe
                InicioSimulacionFlat();

            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1,
                 "https://www.entidad.example/forms/informacion");

            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Coberturas stays null if the response or its welcome texts are missing.
        /// </summary>
        private async Task LoadDatosMaestros()
        {
            datosMaestrosResponse = await Mvx.IoCProvider.Resolve<ISegurosVidaManager>().GetDatosMaestros();

            Coberturas = datosMaestrosResponse?.TextosWelcome?.HtmlTextCoberturas;

        }
        /// <summary>
        /// Holds the raw image bytes returned by ObtenerImagen, not a path.
        /// </summary>
        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }

        public string Coberturas
        {
            get { return _coberturas; }
            set { SetProperty(ref _coberturas, value); }
        }

        private IMvxAsyncCommand _EmpezarSimulacionCommand;
        public IMvxAsyncCommand EmpezarSimulacionCommand
        {
            get
            {
                return _EmpezarSimulacionCommand ??= new MvxAsyncCommand(
                    execute: ExecuteEmpezarSimulacionCommand,
                    canExecute: CanExecuteEmpezarSimulacionCommand);
            }
        }

        /// <summary>
        /// Passes the same analytics object on, so the transaction id and origin carry into the
        /// configuration step.
        /// </summary>
        private async Task ExecuteEmpezarSimulacionCommand()
        {
            try
            {
                ContratacionSegurosVidaAppConfigurarViewModelArgs args = new ContratacionSegurosVidaAppConfigurarViewModelArgs()
                {
                    Flat = _flat
                };
                await _navigationService.Navigate<ContratacionSegurosVidaAppConfigurarViewModel, ContratacionSegurosVidaAppConfigurarViewModelArgs>(args);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1,
                 "https://www.entidad.example/forms/informacion");
            }
        }

        private bool CanExecuteEmpezarSimulacionCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _VolverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _VolverAInicioCommand ??= new MvxAsyncCommand(
                    execute: ExecuteVolverAInicioCommand,
                    canExecute: CanExecuteVolverAInicioCommand);
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new TorteZa.Core.Presenters.RootViewPresentationHint(false));
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1,
                 "https://www.entidad.example/forms/informacion");
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        /// <summary>
        /// Uses _flat for the transaction id and origin and sends fixed values for the other
        /// fields, including a process term that always states there is no health questionnaire.
        /// </summary>
        private void InicioSimulacionFlat()
        {
            TrackState(new DataLayerBuilder()
            .WithSubsections("seguros", "simulacion seguro Ibervida Personal", "inicio simulacion", "", "", "")
            .WithProductName("seguro Ibervida Personal")
            .WithProductType("seguros")
            .WithTransactionID(_flat?.TransactionId)
            .WithProcessStep("")
            .WithProcessType("simulacion")
            .WithProcessName("simulacion seguro Ibervida Personal")
            .WithProcessStatus("")
            .WithProcessTerm("no tiene cuestionario de salud")
            .WithProcessOrigin(_flat?.ProcessOrigin)
            .Build());
        }
    }
}
