/*
 * Shows the withdrawal details before signing. Initialize copies the account alias, account
 * number, goal name and amount from the input args into bindable properties, and stamps today's
 * date as a day/month/year string. The command then packs the same input objects, with that
 * stamped date, into args for the signature screen and navigates there. Nothing is sent to a
 * service here, so leaving this screen has no side effects.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Meta;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class RetiradaExtraordinariaMetaDetalleViewModel : BaseReturnableWizardViewModel<RetiradaExtraordinariaMetaDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        private string _FechaOperacion;
        private AmountViewModel _Importe;
        private string _NombreCuenta;
        private string _Cuenta;
        private string _Meta;

        public RetiradaExtraordinariaMetaDetalleViewModel() : base()
        {
        }

        public override async Task Initialize()
        {           
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                

                await Task.Delay(500); // Simulación de carga de datos
                // The ?. guards only InputParameter. A null CuentaSeleccionada or Meta still
                // throws here, and that error goes to HandleTalvotixError.
                NombreCuenta = InputParameter?.CuentaSeleccionada.Alias;
                Cuenta= InputParameter?.CuentaSeleccionada.NumCuenta;
                Meta = InputParameter?.Meta.Nombre;
                Importe = InputParameter?.Importe;
                // Fecha -> Operacion de hoy sin hora
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy");
            }
            catch (System.Exception e)
            {
                // Load errors pass true to HandleTalvotixError, while the command's handler below
                // uses the default. Any failure while copying the args, such as a null account or
                // goal, ends here.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                // Runs even when copying fails, so the busy indicator never stays on after a load
                // error.
                IsBusy = false;
            }
          
        }

        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        public AmountViewModel Importe
        {
            get => _Importe;
            set => SetProperty(ref _Importe, value);
        }

        public string NombreCuenta
        {
            get => _NombreCuenta;
            set => SetProperty(ref _NombreCuenta, value);
        }

        public string Cuenta
        {
            get => _Cuenta;
            set => SetProperty(ref _Cuenta, value);
        }

        public string Meta
        {
            get => _Meta;
            set => SetProperty(ref _Meta, value);
        }

        private IMvxAsyncCommand _retiradaExtraordinariaCommand;
        /// <summary>
        /// Built on first access and cached in the field, so every binding shares one command
        /// instance.
        /// </summary>
        public IMvxAsyncCommand RetiradaExtraordinariaCommand =>
            _retiradaExtraordinariaCommand ??= new MvxAsyncCommand(
                async () => await ExecuteRetiradaExtraordinariaCommand(),
                () => CanExecuteRetiradaExtraordinariaCommand()
            );

        private async Task ExecuteRetiradaExtraordinariaCommand()
        {
            try
            {
                // FechaOperacion is the string stamped in Initialize, not a fresh one. A screen
                // opened just before midnight passes the previous day's date. Flat and the other
                // values are passed through from this screen's input unchanged.
                var viewModelArgs = new RetiradaExtraordinariaMetaFirmaViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                    Importe = InputParameter?.Importe,
                    Meta = InputParameter?.Meta,
                    FechaOperacion = FechaOperacion
                };
                // A navigation failure is caught below and passed to HandleTalvotixError without
                // the load flag.
                await _navigationService.Navigate<RetiradaExtraordinariaMetaFirmaViewModel,
                    RetiradaExtraordinariaMetaFirmaViewModelArgs>(
                    viewModelArgs);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// The button is always enabled. No field is validated before moving on to signing.
        /// </summary>
        private bool CanExecuteRetiradaExtraordinariaCommand()
        {
            return true;
        }
    }
}
