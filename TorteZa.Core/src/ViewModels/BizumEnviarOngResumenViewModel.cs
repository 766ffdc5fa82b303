/*
 * Fills a summary screen for a donation from the operation data in InputParameter and stamps it
 * with the current date and time. Initialize copies the recipients, the amounts, the concept, the
 * message, the photo and the source account into bindable properties. IsNonReturnableCheckpoint is
 * true for this screen. Back navigation runs IrAInicioCommand, and a cancel request changes the
 * presentation to the root view directly, so both paths lead to the root view.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarOngResumenViewModelArgs : BaseViewModelArgs
    {
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
    }
    public class BizumEnviarOngResumenViewModel : BaseReturnableWizardViewModel<BizumEnviarOngResumenViewModelArgs>
	{
		#region Variables

		private string _Fecha;
		private string _Hora;
		private List<BizumDestinatarioValidadoItemViewModel> _Destinatarios;
		private string _importeStr;
		private AmountViewModel _importe;
		private AmountViewModel _total;
		private AmountViewModel _Importetitulo;
		private bool _totalVisible;
		private string _Concepto;
		private string _Mensaje;
		private byte[] _Foto;
		private string _CuentaOrigen;
		IMvxAsyncCommand _irAInicioCommand;

		#endregion
		#region Constructores
		protected override bool IsNonReturnableCheckpoint => true;
		public override bool UsarAspaParaCancelar => true;
		public BizumEnviarOngResumenViewModel()
		{

		}
		public async override Task Initialize() //ManejaPlataforma #FORM
		{
			await base.Initialize();
            try
            {
                IsBusy = true;

                // #misc-texts#
                Title = GetLocalizedText("Title");

                // This is the only line that null-guards the input. If InputParameter or
                // DatosOperacion is null, the next lines throw, and HandleTalvotixError(ex, true)
                // receives the exception.
                Destinatarios = InputParameter?.DatosOperacion?.DestinatariosValidados;
                ImporteStr = GetLocalizedText("ImporteMin");
                // ImporteTitulo is a new AmountViewModel built from the total Importe's value and
                // currency. Importe, in contrast, reuses the ImporteIndividual object as it
                // stands.
                ImporteTitulo = new AmountViewModel(InputParameter.DatosOperacion.Importe.AmountValue, InputParameter.DatosOperacion.Importe.Currency);
                Importe = InputParameter.DatosOperacion.ImporteIndividual; 
                Concepto = InputParameter.DatosOperacion.Concepto;
                Mensaje = InputParameter.DatosOperacion.Mensaje;
                Foto = InputParameter.DatosOperacion.Foto;
                // Produces two lines: the account alias, then the IBAN, trimmed and passed through
                // OfuscarNumero. This throws if CuentaOrigen or its Iban is null.
                CuentaOrigen = InputParameter.DatosOperacion.CuentaOrigen.Alias + "\n" + StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter.DatosOperacion.CuentaOrigen.Iban.Trim());
                // The date is formatted with the current culture. Any period in the abbreviated
                // month name is removed and the result is upper-cased, so a month written as
                // "abc." shows as "ABC".
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                // Fecha and Hora come from two separate DateTime.Now reads. A minute boundary can
                // therefore fall between them.
                Hora = DateTime.Now.ToString("HH:mm");
            }
            catch (Exception ex)
            {
                // This handler call passes an extra true, unlike the command handlers in this
                // class.
                await this.HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Fecha
        {
            get => _Fecha;
            set => SetProperty(ref _Fecha, value);
        }

        public string Hora
        {
            get => _Hora;
            set => SetProperty(ref _Hora, value);
        }

        public List<BizumDestinatarioValidadoItemViewModel> Destinatarios
        {
            get => _Destinatarios;
            set => SetProperty(ref _Destinatarios, value);
        }

        public string ImporteStr
        {
            get => _importeStr;
            private set => SetProperty(ref _importeStr, value);
        }

        public AmountViewModel Importe
        {
            get => _importe;
            private set => SetProperty(ref _importe, value);
        }
        public AmountViewModel Total
        {
            get => _total;
            private set => SetProperty(ref _total, value);
        }
        public AmountViewModel ImporteTitulo
        {
            get => _Importetitulo;
            private set => SetProperty(ref _Importetitulo, value);
        }
        public bool TotalVisible
        {
            get => _totalVisible;
            private set => SetProperty(ref _totalVisible, value);
        }

        public string Concepto
        {
            get => _Concepto;
            set => SetProperty(ref _Concepto, value);
        }
        public string Mensaje
        {
            get => _Mensaje;
            set => SetProperty(ref _Mensaje, value);
        }
        public byte[] Foto
        {
            get => _Foto;
            set => SetProperty(ref _Foto, value);
        }
        public string CuentaOrigen
        {
            get => _CuentaOrigen;
            set => SetProperty(ref _CuentaOrigen, value);
        }

        #endregion

        #region Commands
        /// <summary>
        /// The command is created lazily and cached. CanExecuteIrAInicioCommand returns true, so
        /// the command is always enabled.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand());
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // Volvemos al inicio
                 await this._navigationService.ChangePresentation(new RootViewPresentationHint(false));
              
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Returns whatever ChangePresentation returns. Unlike IrAInicioCommand, this path has no
        /// try/catch, so exceptions reach the caller.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await this._navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
        public override Task OnBackNavigation()
        {
            // Back navigation goes through IrAInicioCommand, so it changes the presentation to the
            // root view and uses the command's error handling.
            return this.IrAInicioCommand.ExecuteAsync();
        }
    }
}
