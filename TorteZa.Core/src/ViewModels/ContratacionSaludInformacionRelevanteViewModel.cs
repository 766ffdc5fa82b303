/*
 * Shows the relevant contracting information that the user must accept before going on. Initialize
 * resolves ISegurosSaludManager from the IoC container, loads its master data and exposes
 * TextoInfoRelevanteContratacion through InformacionRelevante. AceptarCondicionesLegalesCommand
 * toggles CondicionesLegalesAceptadas. Its setter makes ContinuarCommand re-evaluate, and that
 * command is enabled only while the flag is true. Continuar forwards Flat and DatosSeguroSalud
 * from the input to ContratacionSaludViewModel.
 */
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the selected health insurance data, which is passed on unchanged to the next screen.
    /// </summary>
    public class ContratacionSaludInformacionRelevanteViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosSaludItemViewModel DatosSeguroSalud { get; set; }
    }

    public class ContratacionSaludInformacionRelevanteViewModel : BaseReturnableWizardViewModel<ContratacionSaludInformacionRelevanteViewModelArgs>
    {
        public ContratacionSaludInformacionRelevanteViewModel() { }

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The manager is resolved from the container at call time. If GetDatosMaestros
                // throws, InformacionRelevante stays null and the error goes to
                // HandleTalvotixError.
                var maestros = await MvvmCross.Mvx.IoCProvider.Resolve<ISegurosSaludManager>().GetDatosMaestros();
                InformacionRelevante = maestros.TextoInfoRelevanteContratacion;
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

        IMvxAsyncCommand _aceptarCondicionesLegalesCommand;

        public IMvxAsyncCommand AceptarCondicionesLegalesCommand => _aceptarCondicionesLegalesCommand ?? (_aceptarCondicionesLegalesCommand = new MvxAsyncCommand(
             execute: async () =>
             {
                 await ExecuteAceptarCondicionesLegalesCommand();
             },
            canExecute: () =>
            {
                return CanExecuteAceptarCondicionesLegalesCommand();
            }
        ));
        private async Task ExecuteAceptarCondicionesLegalesCommand()
        {
            try
            {
                // Each run flips the flag, so the control acts as a toggle: the first tap goes
                // false to true and the second goes back to false.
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
                // This runs on every set, even when the value is unchanged. The cast gives access
                // to RaiseCanExecuteChanged so that a bound Continuar button enables or disables
                // at once.
                SetProperty(ref _CondicionesLegalesAceptadas, value);

                // Si hemos aceptado las condiciones.
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// The flag starts false, so Continuar is disabled until the user accepts.
        /// </summary>
        bool _CondicionesLegalesAceptadas = false;


        public string InformacionRelevante
        {
            get => _InformacionRelevante;
            set
            {
                SetProperty(ref _InformacionRelevante, value);
            }
        }
        string _InformacionRelevante;

        IMvxAsyncCommand _continuarCommand;

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
             execute: async () =>
             {
                 await ExecuteContinuarCommand();
             },
            canExecute: () =>
            {
                return CanExecuteContinuarCommand();
            }
        ));
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // IsBusy stays true until Navigate completes or throws, and finally clears it.
                IsBusy = true;

                // With a null InputParameter, the ?. operators give null Flat and DatosSeguroSalud
                // instead of throwing.
                ContratacionSaludViewModelArgs args = new ContratacionSaludViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    DatosSeguroSalud = InputParameter?.DatosSeguroSalud,                    
                };
                await _navigationService.Navigate<ContratacionSaludViewModel, ContratacionSaludViewModelArgs>(args);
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
            // This ties ContinuarCommand to acceptance. Clearing the checkbox disables it again.
            return CondicionesLegalesAceptadas;
        }
    }
}
