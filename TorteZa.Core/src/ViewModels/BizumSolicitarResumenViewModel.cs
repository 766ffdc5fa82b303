using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Argumentos de entrada para <see cref="BizumSolicitarResumenViewModel"/> que contiene la información del proceso de solicitar Bizum.
    /// </summary>
    public class BizumSolicitarResumenViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Datos de la operación.
        /// </summary>
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
    }

    /// <summary>
    /// ViewModel para la pantalla del resumen de la solicitud del proceso de Bizum.
    /// </summary>
    public class BizumSolicitarResumenViewModel : BaseReturnableWizardViewModel<BizumSolicitarResumenViewModelArgs>
    {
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
        private IMvxAsyncCommand _irAInicioCommand;

        /// <inheritdoc />
        protected override bool IsNonReturnableCheckpoint => true;

        /// <inheritdoc />
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Constructor.
        /// </summary>
        public BizumSolicitarResumenViewModel()
        { }

        /// <inheritdoc />
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                Destinatarios = InputParameter?.DatosOperacion?.DestinatariosValidados;

                // With more than one recipient the screen shows a per-person amount plus a total;
                // with one or none it shows the operation amount alone.
                if (InputParameter?.DatosOperacion?.DestinatariosValidados?.Count() > 1)
                {
                    ImporteStr = GetLocalizedText("ImporteIndividual");
                    // The total is the recipient count times the individual amount, e.g. 3
                    // recipients at 10.00 give 30.00 in the individual amount's currency.
                    Total = new AmountViewModel((Destinatarios?.Count() ?? 0) * InputParameter.DatosOperacion.ImporteIndividual.AmountValue, InputParameter.DatosOperacion.ImporteIndividual.Currency);
                    TotalVisible = true;
                    // The title shows the total with its sign flipped, e.g. a total of 30.00 is
                    // shown as -30.00.
                    ImporteTitulo = new AmountViewModel(Total.AmountValue * -1, Total.Currency);
                }
                else
                {
                    ImporteStr = GetLocalizedText("ImporteMin");
                    // The single-recipient title uses the absolute value, so an Importe of -10.00
                    // is shown as 10.00; this path also runs when DatosOperacion or its recipient
                    // list is null and then throws, which the catch below handles.
                    ImporteTitulo = new AmountViewModel(Math.Abs(InputParameter.DatosOperacion.Importe.AmountValue), InputParameter.DatosOperacion.Importe.Currency);
                }

                // Importe is always taken from ImporteIndividual, whichever branch ran above.
                Importe = InputParameter.DatosOperacion.ImporteIndividual;

                Concepto = InputParameter.DatosOperacion.Concepto;
                Mensaje = InputParameter.DatosOperacion.Mensaje;
                Foto = InputParameter.DatosOperacion.Foto;
                // Date and time are those of the device when the screen opens, not of the
                // operation. Dots that some cultures put in abbreviated month names are removed
                // and the result is upper-cased, e.g. "05/ENE/2024".
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                // DateTime.Now is read again here, so around midnight the date and the time can
                // come from different days.
                Hora = DateTime.Now.ToString("HH:mm");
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

        /// <summary>
        /// Fecha de la operación
        /// </summary>
        public string Fecha
        {
            get => _Fecha;
            set => SetProperty(ref _Fecha, value);
        }

        /// <summary>
        /// Hora de la operación
        /// </summary>
        public string Hora
        {
            get => _Hora;
            set => SetProperty(ref _Hora, value);
        }

        /// <summary>
        /// Destinatarios seleccionados.
        /// </summary>
        public List<BizumDestinatarioValidadoItemViewModel> Destinatarios
        {
            get => _Destinatarios;
            set => SetProperty(ref _Destinatarios, value);
        }

        /// <summary>
        /// Importe.
        /// </summary>
        public string ImporteStr
        {
            get => _importeStr;
            private set => SetProperty(ref _importeStr, value);
        }

        /// <summary>
        /// Importe individual.
        /// </summary>
        public AmountViewModel Importe
        {
            get => _importe;
            private set => SetProperty(ref _importe, value);
        }

        /// <summary>
        /// Importe total.
        /// </summary>
        public AmountViewModel Total
        {
            get => _total;
            private set => SetProperty(ref _total, value);
        }

        /// <summary>
        /// Importe en el titulo
        /// </summary>
        public AmountViewModel ImporteTitulo
        {
            get => _Importetitulo;
            private set => SetProperty(ref _Importetitulo, value);
        }

        /// <summary>
        /// Determina si se muestra la información del total o no.
        /// </summary>
        public bool TotalVisible
        {
            get => _totalVisible;
            private set => SetProperty(ref _totalVisible, value);
        }

        /// <summary>
        /// Concepto.
        /// </summary>
        public string Concepto
        {
            get => _Concepto;
            set => SetProperty(ref _Concepto, value);
        }

        /// <summary>
        /// Mensaje.
        /// </summary>
        public string Mensaje
        {
            get => _Mensaje;
            set => SetProperty(ref _Mensaje, value);
        }

        /// <summary>
        /// Foto compartida.
        /// </summary>
        public byte[] Foto
        {
            get => _Foto;
            set => SetProperty(ref _Foto, value);
        }

        /// <summary>
        /// Comando para redirigir al Home.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand =>
            _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(
                async () => await ExecuteIrAInicioCommand(),
                () => CanExecuteIrAInicioCommand()));

        /// <summary>
        /// Acción ejecutada al pulsar 'OnCancel' o 'BackButton'.
        /// Lanza el comando que permite cerrar el View y retornar a la pantalla Home.
        /// </summary>
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Aborta el proceso.
        /// </summary>
        /// <returns>Tarea asíncrona representando el resultado de la acción.</returns>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        /// <inheritdoc/>
        public override Task OnBackNavigation()
        {
            // Unlike the error screen, back runs the home command, so a navigation failure goes
            // through the command's own error handling instead of reaching the caller.
            return IrAInicioCommand.ExecuteAsync(null);
        }
    }
}
