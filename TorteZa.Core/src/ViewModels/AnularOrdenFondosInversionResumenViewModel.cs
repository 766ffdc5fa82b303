/*
 * Shows the summary of the fund order being cancelled. On initialization it copies the account,
 * fund name, ISIN, amount, commission and units from the Fondo item into bindable properties. It
 * formats the order and application dates only when they are present and stamps Fecha with today's
 * date. VerOrdenesCommand closes the wizard through a presentation hint.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Holds the order id, the analytics transaction id and the fund item whose fields fill the
    /// summary.
    /// </summary>
    public class AnularOrdenFondosInversionResumenViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        public FondoInversionOperacionItemViewModel Fondo { get; set; }
    }


    public class AnularOrdenFondosInversionResumenViewModel :
        BaseReturnableWizardViewModel<AnularOrdenFondosInversionResumenViewModelArgs>
    {
        /// <summary>
        /// Each field below backs a property whose setter uses SetProperty, so bound views update
        /// when Initialize assigns it.
        /// </summary>
        private string fecha;
        private string cuenta;
        private string ordenes;
        private string iSIN;
        private AmountViewModel importe;
        private AmountViewModel comision;
        private decimal participaciones;
        private string orden;
        private string aplica;
        private IMvxAsyncCommand _verOrdenesCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public AnularOrdenFondosInversionResumenViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");


                // Fondo must not be null; a null would throw here and be handled by
                // HandleTalvotixError with an alert.
                Importe = InputParameter.Fondo.Importe;
                Cuenta = InputParameter.Fondo.NombreCuenta;
                Ordenes = InputParameter.Fondo.NombreFondo;
                ISIN = InputParameter.Fondo.ISIN;
                Comision = InputParameter.Fondo.Comision;
                Participaciones = InputParameter.Fondo.Participaciones;
                // Orden and Aplica stay null when the source date is absent. In the format, "/" is
                // the culture's date separator.
                if (InputParameter.Fondo.Orden.HasValue)
                {
                    Orden = InputParameter.Fondo.Orden.Value.ToString("dd/MM/yyyy");
                }
                if (InputParameter.Fondo.Aplica.HasValue)
                {
                    Aplica = InputParameter.Fondo.Aplica.Value.ToString("dd/MM/yyyy");
                }

                // Uses the current local date and the culture's abbreviated month name,
                // uppercased, with every period removed. A month abbreviation written with a
                // trailing period therefore appears without it.
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").ToUpper().Replace(".", "");
            }
            catch (Exception e)
            {
                // Here errors navigate back, unlike the command handler below, which stays on the
                // screen.
                await HandleTalvotixError(e, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Fecha
        {
            get { return fecha; }
            set { SetProperty(ref fecha, value); }
        }
        public string Cuenta
        {
            get { return cuenta; }
            set { SetProperty(ref cuenta, value); }
        }
        public string Ordenes
        {
            get { return ordenes; }
            set { SetProperty(ref ordenes, value); }
        }
        public string ISIN
        {
            get { return iSIN; }
            set { SetProperty(ref iSIN, value); }
        }
        public AmountViewModel Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }
        public AmountViewModel Comision
        {
            get { return comision; }
            set { SetProperty(ref comision, value); }
        }
        public decimal Participaciones
        {
            get { return participaciones; }
            set { SetProperty(ref participaciones, value); }
        }
        public string Orden
        {
            get { return orden; }
            set { SetProperty(ref orden, value); }
        }
        public string Aplica
        {
            get { return aplica; }
            set { SetProperty(ref aplica, value); }
        }

        public IMvxAsyncCommand VerOrdenesCommand
        {
            get
            {
                return _verOrdenesCommand ??
                    (_verOrdenesCommand = new MvxAsyncCommand(async () => await ExecuteVerOrdenesCommand(),
                    () => CanExecuteVerOrdenesCommand()));
            }
        }

        /// <summary>
        /// Asks the navigation service to close the whole wizard rather than step back one screen.
        /// A failure is handled without navigating back.
        /// </summary>
        private async Task ExecuteVerOrdenesCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false);
            }
        }
        /// <summary>
        /// Always true, so the command is always enabled.
        /// </summary>
        private bool CanExecuteVerOrdenesCommand()
        {
            return true;
        }
    }
}
