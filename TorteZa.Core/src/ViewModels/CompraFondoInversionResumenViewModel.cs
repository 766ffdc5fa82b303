/*
 * Shows a summary of a completed operation and offers two actions. Initialize stamps the current
 * date and copies the amount, account, fund, ISIN, fee, units and optional dates from
 * InputParameter.CompraFondo into bindable properties. LeerDocumentoCommand fetches the
 * precontract for IdOperacion and opens it as a PDF. VerOrdenesCommand requests a presentation
 * change with CloseWizardPresentationHint(false). Both commands are always executable, and errors
 * go to HandleTalvotixError.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Data handed to this screen; only CompraFondo and IdOperacion are read in this file.
    /// </summary>
    public class CompraFondoInversionResumenViewModelArgs
    {
        public string TransactionID { get; set; }
        public Guid IdOperacion { get; set; }
        public FondoInversionOperacionItemViewModel CompraFondo { get; set; }
    }

    public class CompraFondoInversionResumenViewModel :
        BaseReturnableWizardViewModel<CompraFondoInversionResumenViewModelArgs>
    {

        private IMvxAsyncCommand _leerDocumentoCommand;
 
        private IMvxAsyncCommand _verOrdenesCommand;

        private string fecha;

        private AmountViewModel importe;


        private string cuenta;


        private string fondo;


        private string iSIN;


        private AmountViewModel comision;


        private decimal participaciones;


        private string orden;


        private string aplica;


        private bool requierePrecontractual;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public CompraFondoInversionResumenViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");


                // Uses the current culture's abbreviated month, uppercases it and strips dots, so
                // an abbreviation like "ene." becomes "ENE".
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").ToUpper().Replace(".","");
                // Kept as an AmountViewModel here, whereas the precontract screen formats its
                // amount into a localized string.
                Importe = InputParameter.CompraFondo.Importe;
                // Uses NumeroCuenta with no null fallback, unlike the precontract screen, which
                // shows NombreCuenta or an empty string.
                Cuenta = InputParameter.CompraFondo.NumeroCuenta;
                Fondo = InputParameter.CompraFondo.NombreFondo;
                // The ISIN gets its own property here instead of being appended to the fund name.
                ISIN = InputParameter.CompraFondo.ISIN;
                Comision = InputParameter.CompraFondo.Comision;
                Participaciones = InputParameter.CompraFondo.Participaciones;

                // A null date leaves Orden, and likewise Aplica, as null, so the view receives no
                // text for it.
                if (InputParameter.CompraFondo.Orden != null)
                {
                    Orden = InputParameter.CompraFondo.Orden.Value.ToString("dd/MM/yyyy");
                }

                if (InputParameter.CompraFondo.Aplica != null)
                {
                    Aplica = InputParameter.CompraFondo.Aplica.Value.ToString("dd/MM/yyyy");
                }

                // Exposed only for the view to bind; no command in this class consults it.
                RequierePrecontractual = InputParameter.CompraFondo.RequierePrecontractual;

            }
            catch (Exception ex)
            {

                // Initialization errors pass true, while the command handlers below pass false.
                await HandleTalvotixError(ex, true, "Client Operation",
                     "", -1);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand LeerDocumentoCommand
        {
            get
            {
                return _leerDocumentoCommand ?? (_leerDocumentoCommand = new MvxAsyncCommand(
                   async () => await ExecuteLeerDocumentoCommand()
                   , () => CanExecuteLeerDocumentoCommand()));
            }
        }

        private async Task ExecuteLeerDocumentoCommand()
        {
            try
            {
                IsBusyDocumento = true;

                var manager = Mvx.IoCProvider.Resolve<IFondosManager>();
                // Fetched fresh on each execution using the operation identifier from the input.
                ObtenerPrecontratoCompraFondoResponse obtenerPrecontratoCompraFondoResponse =
                        await manager.ObtenerPrecontratoCompraFondo(InputParameter.IdOperacion);

                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The file name is the ddMMyyyy date, "_", then NombreDocumento; the title differs
                // from the precontract screen's "Pre-Contrato".
                await documentManager.OpenPdf(obtenerPrecontratoCompraFondoResponse.Documento,
                    $"""{DateTime.Now.ToString("ddMMyyyy")}_{obtenerPrecontratoCompraFondoResponse.NombreDocumento}""", "Documento pre-contrato");
            }
            catch (Exception ex)
            {

                await HandleTalvotixError(ex, false, "Client Operation",
                        "", -1);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteLeerDocumentoCommand()
        {
            return true;
        }
        public IMvxAsyncCommand VerOrdenesCommand
        {
            get
            {
                return _verOrdenesCommand ?? (_verOrdenesCommand = new MvxAsyncCommand(
                   async () => await ExecuteVerOrdenesCommand()
                   , () => CanExecuteVerOrdenesCommand()));
            }
        }

        private async Task ExecuteVerOrdenesCommand()
        {
            try
            {
                // Nothing runs after the presentation change, so any exception it throws is the
                // only path into the catch.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation",
                        "", -1);
            }
        }

        private bool CanExecuteVerOrdenesCommand()
        {
            return true;
        }
        
        /// <summary>
        /// Display-only text built once in Initialize and not refreshed afterwards.
        /// </summary>
        public string Fecha
        {
            get { return fecha; }
            set { SetProperty(ref fecha, value); }
        }
        public AmountViewModel Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }
        public string Cuenta
        {
            get { return cuenta; }
            set { SetProperty(ref cuenta, value); }
        }
        public string Fondo
        {
            get { return fondo; }
            set { SetProperty(ref fondo, value); }
        }
        public string ISIN
        {
            get { return iSIN; }
            set { SetProperty(ref iSIN, value); }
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
        /// <summary>
        /// Copied from CompraFondo.RequierePrecontractual during Initialize.
        /// </summary>
        public bool RequierePrecontractual
        {
            get { return requierePrecontractual; }
            set { SetProperty(ref requierePrecontractual, value); }
        }


    }
}
