/*
 * Shows the relevant-information text for the dental insurance health questionnaire and blocks
 * progress until the legal conditions are accepted. Initialize loads master data through
 * ISegurosDentalManager and publishes TextoInfoRelevanteCuestionarioSalud as InformacionRelevante.
 * AceptarCondicionesLegalesCommand toggles CondicionesLegalesAceptadas, whose setter re-raises
 * ContinuarCommand's CanExecute, so continuing is possible only while the flag is true. Continuing
 * forwards Flat and DatosSeguroDental unchanged to ContratacionDentalViewModel.
 */
using Duende.IdentityModel.OidcClient;
using TorteZa.Core.JaltatixManagers.Seguros.Dental;
using TorteZa.Core.Managers;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDentalInformacionRelevanteViewModel : BaseReturnableWizardViewModel<ContratacionDentalInformacionRelevanteViewModelArgs>
    {
        #region Propiedades no observables
        #endregion

        #region Propiedades de binding
        private IMvxAsyncCommand _aceptarCondicionesLegalesCommand;
        /// <summary>
        /// Starts false, so ContinuarCommand is disabled until the user accepts.
        /// </summary>
        private bool _CondicionesLegalesAceptadas;
        #endregion
        private string _InformacionRelevante;
        #region Comandos 
        private IMvxAsyncCommand _continuarCommand;
        #endregion
        protected override bool IsNonReturnableCheckpoint
        {
            get { return true; }
        }

        public override bool UsarAspaParaCancelar
        {
            get { return true; }
        }

        #region Constructores
        public ContratacionDentalInformacionRelevanteViewModel() : base()
        {
        }
        #endregion

        #region Overrides

        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                ISegurosDentalManager segurosDentalAppManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosDentalManager>();
                // If loading fails, the error is handled without navigateBack, so the screen stays
                // open with InformacionRelevante left null.
                var datosMaestros = await segurosDentalAppManager.ObtenerDatosMaestros();
                InformacionRelevante = datosMaestros.TextoInfoRelevanteCuestionarioSalud;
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

        #endregion

        #region Propiedades observables y comandos
        public IMvxAsyncCommand AceptarCondicionesLegalesCommand => _aceptarCondicionesLegalesCommand ??= new MvxAsyncCommand(async () => await ExecuteAceptarCondicionesLegalesCommand(), () => CanExecuteAceptarCondicionesLegalesCommand());

        private async Task ExecuteAceptarCondicionesLegalesCommand()
        {
            try
            {
                // Each execution flips the flag; a second run withdraws the acceptance and
                // disables ContinuarCommand again.
                CondicionesLegalesAceptadas = !CondicionesLegalesAceptadas;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }

        private bool CanExecuteAceptarCondicionesLegalesCommand()
        {
            return true;
        }

        public bool CondicionesLegalesAceptadas
        {
            get => _CondicionesLegalesAceptadas;
            set
            {
                // After the value is stored, CanExecuteChanged is raised on ContinuarCommand so
                // bound controls re-query CanExecuteContinuarCommand. Without this the command's
                // enabled state would not follow the flag.
                SetProperty(ref _CondicionesLegalesAceptadas, value);
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }

        public string InformacionRelevante
        {
            get => _InformacionRelevante;
            set => SetProperty(ref _InformacionRelevante, value);
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // Both values are forwarded with null-conditional access, so a missing
                // InputParameter passes nulls instead of throwing.
                var args = new ContratacionDentalViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    DatosSeguroDental = InputParameter?.DatosSeguroDental,


                };
                await _navigationService.Navigate<ContratacionDentalViewModel, ContratacionDentalViewModelArgs>(args);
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

        private bool CanExecuteContinuarCommand()
        {
            // Tied directly to the acceptance flag, which the setter above keeps in sync with the
            // command.
            return CondicionesLegalesAceptadas;
        }


        #endregion
    }
}
