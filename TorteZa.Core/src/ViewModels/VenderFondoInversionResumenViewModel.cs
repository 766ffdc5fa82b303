/*
 * Shows the summary step of a fund-sale wizard. Initialize copies the sale details from the
 * VentaFondo argument into bindable properties. Two cached commands then let the user open the
 * order document as a PDF or close the wizard. Initialize and both command bodies send any
 * exception to HandleTalvotixError. Initialize and the document command raise IsBusy around their
 * work and clear it in a finally block.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
	public class VenderFondoInversionResumenViewModel : BaseReturnableWizardViewModel<VenderFondoInversionResumenViewModelArgs>
	{
		protected override bool IsNonReturnableCheckpoint => true;
		public override bool UsarAspaParaCancelar => true;
		public VenderFondoInversionResumenViewModel()
		{
		}

        public override async Task Initialize()
        {
            // Awaited before the try block, so an exception thrown by base initialization is not
            // caught by the handler below.
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Formats today's date with the current culture's abbreviated month name,
                // uppercases it and removes periods, because some cultures write month
                // abbreviations with a trailing dot; a month shown as "ene." ends up as "ENE".
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").ToUpper().Replace(".", string.Empty);

                // Without an argument or a VentaFondo, every bound property keeps its default:
                // null strings and amounts, and Participaciones at 0.
                if (InputParameter != null && InputParameter.VentaFondo != null)
                {
                    Importe = InputParameter.VentaFondo.Importe;
                    Cuenta = InputParameter.VentaFondo.NumeroCuenta;
                    Fondo = InputParameter.VentaFondo.NombreFondo;
                    ISIN = InputParameter.VentaFondo.ISIN;
                    Comision = InputParameter.VentaFondo.Comision;
                    Participaciones = InputParameter.VentaFondo.Participaciones;
                    // Orden and Aplica use the numeric dd/MM/yyyy format, unlike Fecha, and stay
                    // null when the source date has no value.
                    if (InputParameter.VentaFondo.Orden.HasValue)
                        Orden = InputParameter.VentaFondo.Orden.Value.ToString("dd/MM/yyyy");
                    if (InputParameter.VentaFondo.Aplica.HasValue)
                        Aplica = InputParameter.VentaFondo.Aplica.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                // Runs after success or after the error handler, so the busy state is cleared on
                // both paths.
                IsBusy = false;
            }
        }


        /// <summary>
        /// Created on first read and reused afterward, so every binding sees the same command
        /// instance.
        /// </summary>
        private IMvxAsyncCommand _leerDocumentoCommand;
        public IMvxAsyncCommand LeerDocumentoCommand
        {
            get
            {
                // With allowConcurrentExecutions false, a second tap cannot start another run
                // while the first is still waiting for the document.
                _leerDocumentoCommand = _leerDocumentoCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteLeerDocumentoCommand(); },
                    () => { return CanExecuteLeerDocumentoCommand(); },
                    allowConcurrentExecutions: false);
                return _leerDocumentoCommand;
            }
        }
        private async Task ExecuteLeerDocumentoCommand()
        {
            try
            {
                IsBusy = true;
                // Resolves the fund manager from the IoC container and fetches the document for
                // the operation identified by InputParameter.IdOperacion.
                var response = await Mvx.IoCProvider.Resolve<IFondosManager>().ObtenerOrdenDocumentoCompraFondo(InputParameter.IdOperacion);
                // The file name is today's date as ddMMyyyy, an underscore, then the name returned
                // with the document; a returned name "orden.pdf" becomes the eight date digits
                // followed by "_orden.pdf".
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + response.NombreDocumento, "Documento orden");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Always enabled; only the command's own concurrency guard limits when it can run.
        /// </summary>
        private bool CanExecuteLeerDocumentoCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _verOrdenesCommand;
        public IMvxAsyncCommand VerOrdenesCommand
        {
            get
            {
                _verOrdenesCommand = _verOrdenesCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteVerOrdenesCommand(); },
                    () => { return CanExecuteVerOrdenesCommand(); },
                    allowConcurrentExecutions: false);
                return _verOrdenesCommand;
            }
        }
        /// <summary>
        /// Unlike the document command, this leaves IsBusy untouched and only asks the presenter to
        /// close the wizard through a CloseWizardPresentationHint built with false.
        /// </summary>
        private async Task ExecuteVerOrdenesCommand()
        {
            try 
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteVerOrdenesCommand()
        {
            return true;
        }


        /// <summary>
        /// Each property writes its backing field through SetProperty, which raises a
        /// property-changed notification for bindings when the value changes.
        /// </summary>
        private string fecha;
        public string Fecha
        {
            get { return fecha; }
            set { SetProperty(ref fecha, value); }
        }

        private AmountViewModel importe;
        public AmountViewModel Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }

        private string cuenta;
        public string Cuenta
        {
            get { return cuenta; }
            set { SetProperty(ref cuenta, value); }
        }

        private string fondo;
        public string Fondo
        {
            get { return fondo; }
            set { SetProperty(ref fondo, value); }
        }

        private string iSIN;
        public string ISIN
        {
            get { return iSIN; }
            set { SetProperty(ref iSIN, value); }
        }

        private AmountViewModel comision;
        public AmountViewModel Comision
        {
            get { return comision; }
            set { SetProperty(ref comision, value); }
        }

        private decimal participaciones;
        public decimal Participaciones
        {
            get { return participaciones; }
            set { SetProperty(ref participaciones, value); }
        }

        private string orden;
        public string Orden
        {
            get { return orden; }
            set { SetProperty(ref orden, value); }
        }

        private string aplica;
        public string Aplica
        {
            get { return aplica; }
            set { SetProperty(ref aplica, value); }
        }
        
    }
}
