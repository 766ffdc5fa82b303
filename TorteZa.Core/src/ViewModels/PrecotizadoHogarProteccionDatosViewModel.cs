/*
 * Shows the personal-data consent step of the home-insurance pre-quote. Initialize loads master
 * data from ISegurosHogarManager and displays its consent text in Condiciones. AceptarCommand
 * toggles Aceptado. Each change to Aceptado re-evaluates ContinuarCommand, which can run only
 * while Aceptado is true. ContinuarCommand navigates to PrecotizadoHogarPresupuestoViewModel,
 * passing on the flat and insurance data that this screen received.
 */
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class PrecotizadoHogarProteccionDatosViewModel : BaseReturnableWizardViewModel<PrecotizadoHogarProteccionDatosViewModelArgs>
    {

        #region Variables


        private string _Condiciones;
        private IMvxAsyncCommand _aceptarCommand;
        private bool _Aceptado;

        private IMvxAsyncCommand _continuarCommand;

        public override bool UsarAspaParaCancelar => true;

        protected override bool IsNonReturnableCheckpoint => true;

        #endregion Variables

        #region Constructor

        public PrecotizadoHogarProteccionDatosViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is cleared in the finally block, so a failed fetch does not leave the
                // screen busy.
                this.IsBusy = true;
                this.Title = GetLocalizedText("Title");
                // If this call throws, Condiciones keeps its previous value and the error goes to
                // HandleTalvotixError with its second argument set to true.
                var response = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerDatosMaestrosSeguroHogar();
                Condiciones = response.TextoTratamientoDatosPersonalesPrecotizado;
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, true);

            }
            finally
            {
                this.IsBusy = false;
            }
        }

        #endregion Constructor

        #region Properties



        public string Condiciones
        {
            get { return _Condiciones; }
            set
            {
                SetProperty(ref _Condiciones, value);
            }
        }

        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                // The command is built on first access and then cached. The final false disables
                // concurrent executions, so a second tap while one run is in progress does not
                // start another.
                return _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCommand(),
                    () =>
                    {
                        return CanExecuteAceptarCommand();
                    }, false));
            }
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // This toggles rather than sets, so a second tap withdraws consent and disables
                // Continuar again.
                Aceptado =  !Aceptado;
            }
            catch (Exception exception)
            {

                await HandleTalvotixError(exception);
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            return true;

        }
        public bool Aceptado
        {
            get
            {
                return _Aceptado;
            }
            set
            {
                SetProperty(ref _Aceptado, value);

                // Reading ContinuarCommand here creates it if needed. The raise makes the view
                // call CanExecuteContinuarCommand again, so the button follows the new Aceptado
                // value.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(),
                    () =>
                    {
                        return CanExecuteContinuarCommand();
                    }, false));
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // When InputParameter is null, the ?. operator gives null for both fields instead
                // of throwing.
                var viewModel = new PrecotizadoHogarPresupuestoViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    DatosSeguroHogar = InputParameter?.DatosSegurosHogar,
                    
                };
                await _navigationService.Navigate<PrecotizadoHogarPresupuestoViewModel, PrecotizadoHogarPresupuestoViewModelArgs>(viewModel);
            }
            catch (Exception exception)
            {

                await HandleTalvotixError(exception);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // Continuing is allowed only while the user has accepted the terms.
            return Aceptado;
        }
    }
        #endregion Properties
}
