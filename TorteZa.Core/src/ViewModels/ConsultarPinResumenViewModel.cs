/*
 * Last screen of the PIN lookup: it shows the card data and the PIN returned by the signing step,
 * and the PIN stays hidden until the user toggles it. It can fetch the operation's receipt by
 * IdOperacion and open it as a PDF through IDocumentManager. Cancelling and the return command
 * both go back to the root view. Among the four PIN-lookup screens, it is the only one with
 * IsNonReturnableCheckpoint set to true.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;
namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Unlike the other step args it does not derive from BaseViewModelArgs, so it carries no Flat;
    /// Pin is the clear PIN from FinalizarConsultarPin, and IdOperacion identifies the signed
    /// operation.
    /// </summary>
    public class ConsultarPinResumenViewModelArgs
    {
        public TarjetasItemViewModel Tarjeta { get; set; }

        public string Pin { get; set; }

        public string IdOperacion { get; set; }
    }

    public class ConsultarPinResumenViewModel : BaseReturnableWizardViewModel<ConsultarPinResumenViewModelArgs>
    {
        private readonly IDocumentManager _documentManager;

        private string _Plastico;
        private string _NombreTarjeta;
        private string _NumeroTarjeta;
        private AmountViewModel _Saldo;

        private string _pin;
        private MvxAsyncCommand _seleccionarPinVisibleCommand;

        /// <summary>
        /// PinVisible starts false, so the PIN starts hidden.
        /// </summary>
        private Boolean _PinVisible = false;
        private MvxAsyncCommand _guardarJustificanteCommand;
        private MvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ConsultarPinResumenViewModel(IDocumentManager documentManager)
        {
            _documentManager = documentManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Only InputParameter is null-checked: a null Tarjeta, or a null InputParameter
                // when Pin is read, throws, and the catch passes that to HandleTalvotixError with
                // true.
                NombreTarjeta = InputParameter?.Tarjeta.Nombre;
                NumeroTarjeta = InputParameter?.Tarjeta.Numero;
                Plastico = InputParameter?.Tarjeta.Plastico;
                Saldo = InputParameter?.Tarjeta.Saldo;

                Pin = InputParameter.Pin;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override async Task<bool> OnCancelRequested()
        {
            // Cancelling always goes straight to the root view and reports true, with no
            // confirmation dialog, unlike the signing step.
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        public string Plastico
        {
            get { return _Plastico; }
            set { SetProperty(ref _Plastico, value); }
        }

        public string NombreTarjeta
        {
            get { return _NombreTarjeta; }
            set { SetProperty(ref _NombreTarjeta, value); }
        }

        public string NumeroTarjeta
        {
            get { return _NumeroTarjeta; }
            set { SetProperty(ref _NumeroTarjeta, value); }
        }

        public AmountViewModel Saldo
        {
            get { return _Saldo; }
            set { SetProperty(ref _Saldo, value); }
        }

        public string Pin
        {
            get { return _pin; }
            set { SetProperty(ref _pin, value); }
        }

        public IMvxAsyncCommand SeleccionarPinVisibleCommand
        {
            get
            {
                _seleccionarPinVisibleCommand = _seleccionarPinVisibleCommand ?? new MvxAsyncCommand(async () => await ExecuteSeleccionarPinVisibleCommand(), () => CanExecuteSeleccionarPinVisibleCommand());
                return _seleccionarPinVisibleCommand;
            }
        }
        private async Task ExecuteSeleccionarPinVisibleCommand()
        {
            try
            {
                // Only flips PinVisible; Pin keeps its full value either way.
                PinVisible = !PinVisible;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarPinVisibleCommand() => true;

        public bool PinVisible
        {
            get { return _PinVisible; }
            set { SetProperty(ref _PinVisible, value); }
        }

        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                _guardarJustificanteCommand = _guardarJustificanteCommand ?? new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), () => CanExecuteGuardarJustificanteCommand());
                return _guardarJustificanteCommand;
            }
        }
        /// <summary>
        /// The file name is today's date as ddMMyyyy, an underscore and the backend name, for
        /// example "&lt;ddMMyyyy&gt;_justificante.pdf" for a backend name of "justificante.pdf";
        /// the receipt is looked up by the IdOperacion passed from the signing step.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusy = true;

                var tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();

                GetJustificanteConsultarPinTarjetaResponse justificante = await tarjetasManager.GetJustificanteConsultarPinTarjeta(InputParameter.IdOperacion);

                await _documentManager.OpenPdf(justificante.Justificante, DateTime.Now.ToString("ddMMyyyy") + "_" + justificante.Nombre, Title);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteGuardarJustificanteCommand() => true;

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
                return _volverAInicioCommand;
            }
        }
        /// <summary>
        /// RootViewPresentationHint(false) leaves the wizard and returns to the root view; a
        /// failure is shown with false and the user stays here.
        /// </summary>
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteVolverAInicioCommand() => true;
    }
}
