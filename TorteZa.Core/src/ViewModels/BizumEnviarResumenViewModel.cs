/*
 * Fills the read-only summary screen of a Bizum send from the operation data passed in its
 * arguments, and lets the user leave it only towards the root view. Initialize copies the amounts,
 * concept, message, photo and source account into bindable properties and stamps the current date
 * and time. When there is more than one validated recipient it also works out a total and a
 * negative heading amount. Cancel and back navigation both change the presentation with
 * RootViewPresentationHint.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using TorteZa.Core.Converters;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.ViewModels;
using System.Linq;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Initialize reads every value this screen shows from DatosOperacion.
    /// </summary>
    public class BizumEnviarResumenViewModelArgs : BaseViewModelArgs
    {
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
    }

    public class BizumEnviarResumenViewModel : BaseReturnableWizardViewModel<BizumEnviarResumenViewModelArgs>
    {
        #region Constructors
        public BizumEnviarResumenViewModel()
        {
        }
        #endregion

        #region Overrides
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// IsBusy stays true while the properties are filled and is cleared in finally, even when
        /// an exception has gone to HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Destinatarios = InputParameter?.DatosOperacion?.DestinatariosValidados;

                // With one recipient, or a null list, the lifted comparison is false and the else
                // branch runs. Example: 3 recipients of 10 EUR each give a Total of 30 and an
                // ImporteTitulo of -30. With a single recipient, Total stays unset, TotalVisible
                // stays false and the heading shows DatosOperacion.Importe without its sign
                // changed.
                if (InputParameter?.DatosOperacion?.DestinatariosValidados?.Count() > 1)
                {
                    ImporteStr = GetLocalizedText("ImporteIndividual");
                    Total = new AmountViewModel((Destinatarios?.Count() ?? 0) * InputParameter.DatosOperacion.ImporteIndividual.AmountValue,
                    InputParameter.DatosOperacion.ImporteIndividual.Currency);
                    TotalVisible = true;
                    ImporteTitulo = new(-Total.AmountValue, Total.Currency);
                }
                else
                {
                    ImporteStr = GetLocalizedText("ImporteMin");
                    ImporteTitulo = new(InputParameter.DatosOperacion.Importe.AmountValue, InputParameter.DatosOperacion.Importe.Currency);
                }

                // Importe holds the individual amount in both branches, so it is the per-recipient
                // figure even when a total is shown.
                Importe = InputParameter.DatosOperacion.ImporteIndividual;
                Concepto = InputParameter.DatosOperacion.Concepto;
                Mensaje = InputParameter.DatosOperacion.Mensaje;
                Foto = InputParameter.DatosOperacion.Foto;
                // Two-line label: the account alias, a newline, then the trimmed IBAN passed
                // through OfuscarNumero.
                CuentaOrigen = $"{InputParameter.DatosOperacion.CuentaOrigen.Alias}\n{StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter.DatosOperacion.CuentaOrigen.Iban.Trim())}";

                // The values come from the device clock when Initialize runs. The month
                // abbreviation follows the current culture, so any dots in it are removed and it
                // is upper-cased.
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                Hora = DateTime.Now.ToString("HH:mm");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Properties

        private string _Fecha;
        public string Fecha
        {
            get { return _Fecha; }
            set { SetProperty(ref _Fecha, value); }
        }

        private string _Hora;
        public string Hora
        {
            get { return _Hora; }
            set { SetProperty(ref _Hora, value); }
        }

        private List<BizumDestinatarioValidadoItemViewModel> _Destinatarios;
        public List<BizumDestinatarioValidadoItemViewModel> Destinatarios
        {
            get { return _Destinatarios; }
            set { SetProperty(ref _Destinatarios, value); }
        }

        private string _importeStr;
        public string ImporteStr
        {
            get { return _importeStr; }
            private set { SetProperty(ref _importeStr, value); }
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            private set { SetProperty(ref _importe, value); }
        }

        private AmountViewModel _total;
        public AmountViewModel Total
        {
            get { return _total; }
            private set { SetProperty(ref _total, value); }
        }


        private AmountViewModel _Importetitulo;
        public AmountViewModel ImporteTitulo
        {
            get { return _Importetitulo; }
            private set { SetProperty(ref _Importetitulo, value); }
        }



        /// <summary>
        /// Set to true only in the multi-recipient branch of Initialize.
        /// </summary>
        private bool _totalVisible;
        public bool TotalVisible
        {
            get { return _totalVisible; }
            private set { SetProperty(ref _totalVisible, value); }
        }

        private string _Concepto;
        public string Concepto
        {
            get { return _Concepto; }
            set { SetProperty(ref _Concepto, value); }
        }

        private string _Mensaje;
        public string Mensaje
        {
            get { return _Mensaje; }
            set { SetProperty(ref _Mensaje, value); }
        }

        private byte[] _Foto;
        public byte[] Foto
        {
            get { return _Foto; }
            set { SetProperty(ref _Foto, value); }
        }

        private string _CuentaOrigen;
        public string CuentaOrigen
        {
            get { return _CuentaOrigen; }
            set { SetProperty(ref _CuentaOrigen, value); }
        }

        private IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                // Built on first access and cached, so every binding gets the same instance.
                _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteIrAInicioCommand();
                }, () => CanExecuteIrAInicioCommand());
                return _irAInicioCommand;
            }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(), CancellationToken.None);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Both exits reach the root view. Back navigation goes through IrAInicioCommand, so errors
        /// reach HandleTalvotixError. Cancel calls the navigation service directly and returns its
        /// result.
        /// </summary>
        public async override Task<bool> OnCancelRequested() => await _navigationService.ChangePresentation(new RootViewPresentationHint(), CancellationToken.None);
        public async override Task OnBackNavigation() => await IrAInicioCommand.ExecuteAsync();

        #endregion
    }
}
