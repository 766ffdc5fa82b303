/*
 * Shows the summary screen of a phone top-up. Initialize copies the card, operator, contact and
 * amount from the wizard arguments into bindable properties and stamps the device's current date.
 * FinalizarCommand, which the cancel request also uses, resets navigation to the root
 * presentation. Nothing in this class calls the server.
 */
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Each field is optional, because Initialize reads all of them through null-conditionals.
    /// </summary>
    public class RecargarTelefonoResumenViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaOrigen { get; set; }

        public string NombreContacto { get; set; }

        public string NumeroContacto { get; set; }

        public string NombreOperadora { get; set; }

        public AmountViewModel Importe { get; set; }
    }

    public class RecargarTelefonoResumenViewModel : BaseReturnableWizardViewModel<RecargarTelefonoResumenViewModelArgs>
    {
        private string _NumeroTarjetaOrigen;
        private string _Operadora;
        private string _Telefono;
        private AmountViewModel _Importe;
        private string _FechaOperacion;
        private string _NumeroOperacion;
        private IMvxCommand _finalizarCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #region ViewModelProperties

        public string NumeroTarjetaOrigen
        {
            get { return _NumeroTarjetaOrigen; }
            set { SetProperty(ref _NumeroTarjetaOrigen, value); }
        }

        public string Operadora
        {
            get { return _Operadora; }
            set { SetProperty(ref _Operadora, value); }
        }

        public string Telefono
        {
            get { return _Telefono; }
            set { SetProperty(ref _Telefono, value); }
        }

        public AmountViewModel Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value); }
        }

        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }

        /// <summary>
        /// No code in this class assigns NumeroOperacion, so it stays null unless set from outside.
        /// </summary>
        public string NumeroOperacion
        {
            get { return _NumeroOperacion; }
            set { SetProperty(ref _NumeroOperacion, value); }
        }

        #endregion ViewModelProperties

        #region Commands

        /// <summary>
        /// MvxCommand wraps an async lambda, so Execute returns before navigation ends. Errors are
        /// handled inside FinalizarCommandExecute, not by the caller.
        /// </summary>
        public IMvxCommand FinalizarCommand => _finalizarCommand ??=
        new MvxCommand(async () => await FinalizarCommandExecute());

        private async System.Threading.Tasks.Task FinalizarCommandExecute()
        {
            try
            {
                // On iOS, IsBusy is raised and 100 ms pass before the presentation change. Other
                // platforms change at once. The finally block clears IsBusy in both cases.
                if (!App.IsiOS())
                {
                    await _navigationService.ChangePresentation(new TorteZa.Core.Presenters.RootViewPresentationHint(true));
                }
                else
                {
                    IsBusy = true;
                    await Task.Delay(100);
                    await _navigationService.ChangePresentation(new TorteZa.Core.Presenters.RootViewPresentationHint(true));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Awaits the method directly instead of the command, so cancel returns true only after the
        /// presentation change has finished.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await FinalizarCommandExecute();
            return true;
        }

        public override async System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Importe = InputParameter?.Importe;
                // Uses the device clock at load time in the current culture. Dots inside
                // abbreviated month names are removed, and the whole text is lowercased.
                FechaOperacion = System.DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
                NumeroTarjetaOrigen = InputParameter?.TarjetaOrigen?.Numero;
                Operadora = InputParameter?.NombreOperadora;
                // String concatenation turns nulls into empty text, so name "N" with number "T"
                // gives "N - T", and with no arguments at all the result is " - ".
                Telefono = InputParameter?.NombreContacto + " - " + InputParameter?.NumeroContacto;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion Commands
    }
}
