/*
 * First screen of the Bizum cancellation flow. Initialize keeps the incoming analytics properties,
 * or a default set whose origin is "todas las operativas", and loads the user's pending and
 * accepted direct-payment subscriptions to list them. ContinuarCommand records the step 1
 * analytics and opens BizumBajaFirmaViewModel, passing the same properties object. CancelarCommand
 * closes this screen, and both the back gesture and a cancel request run it.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumBajaViewModelArgs : BaseViewModelArgs
    {
       
    }
    public class BizumBajaViewModel : BaseReturnableWizardViewModel<BizumBajaViewModelArgs>
    {
        PropiedadesFlat flat;
        private List<BizumOperacionPendienteViewModel> _OperacionesPendientes;
        private IMvxAsyncCommand _ContinuarCommand;
        private IMvxAsyncCommand _CancelarCommand;

        public BizumBajaViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // A default object is created when no Flat arrives, so flat is never null for
                // RegistrarBajaFlat and the next screen.
                this.flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "todas las operativas" };

                await LoadOperacionesPendientes();
               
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

        private async Task LoadOperacionesPendientes()
        {
            try
            {
                var mgr = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();

                // Asks for one page of up to 50 operations in two states, using the CECA session
                // and phone number from the Bizum profile. Anything beyond those 50 is not listed.
                var request = new ConsultarPagoSuscripcionCobrosDirectosRequest
                {
                    SessionIdCeca = App.Usuario.PerfilBizum.CecaSesionId,
                    MovilUsuario = App.Usuario.PerfilBizum.Movil,
                    Estados = new List<EstadosOperacionesBizum>() { EstadosOperacionesBizum.Pendient1f, EstadosOperacionesBizum.Aceptada },
                    Elementos = 50,
                    Pagina = 1
                };

                var response = await mgr.ConsultarPagoSuscripcionCobrosDirectos(request);
                if (response != null)
                    OperacionesPendientes = MappingOperacionesPendientes(response.OperacionesPagoSuscripcion);

                // The "no operations" text is shown when mapping gave null, when the response has
                // an error code, or when the list is empty. If the response is null,
                // OperacionesPendientes stays null, so the first test short-circuits before
                // response is read.
                if (OperacionesPendientes == null || !string.IsNullOrEmpty(response.CodigoError) || OperacionesPendientes.Count <= 0)
                    NoDataStr = GetLocalizedText("SinOperaciones");

            }
            catch
            {
                // Any exception while resolving the manager or querying replaces the list text
                // with the localized error message instead of propagating to Initialize.
                NoDataStr = GetLocalizedText("ErrorOperaciones");

            }
        }

        /// <summary>
        /// Always returns a list, empty for a null or empty input. Only Nombre, taken from the
        /// merchant name, is filled on each row.
        /// </summary>
        private List<BizumOperacionPendienteViewModel> MappingOperacionesPendientes(List<OperacionPagoSuscripcionCobrosDirectos> suscripcionesPendientes)
        {

            List<BizumOperacionPendienteViewModel> operacionesPendientes = new List<BizumOperacionPendienteViewModel>();
            if (suscripcionesPendientes != null && suscripcionesPendientes.Count > 0)
            {
                foreach (var suscripcion in suscripcionesPendientes)
                {
                    var op = new BizumOperacionPendienteViewModel()
                    {
                        Nombre = suscripcion.NombreComercio
                    };
                    operacionesPendientes.Add(op);
                }
            }
            return operacionesPendientes;
        }


        public List<BizumOperacionPendienteViewModel> OperacionesPendientes
        {
            get { return _OperacionesPendientes; }
            set { SetProperty(ref _OperacionesPendientes, value); }
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _ContinuarCommand ?? (_ContinuarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteContinuarCommand();
                }, CanExecuteContinuarCommand));
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The args hold a reference to flat, so the ProcessName and ProductName that
                // RegistrarBajaFlat sets next are also seen by the signature screen.
                var preferencias = new BizumBajaFirmaViewModelArgs { Flat = flat };
                this.RegistrarBajaFlat();
                await _navigationService.Navigate<BizumBajaFirmaViewModel, BizumBajaFirmaViewModelArgs>(preferencias);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                return _CancelarCommand ?? (_CancelarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteCancelarCommand();
                }, CanExecuteCancelarCommand));
            }
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Closes only this view model; it does not use a presentation hint like the
                // summary screen does.
                await _navigationService.Close(this);               
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public async override Task OnBackNavigation()
        {
            await this.CancelarCommand.ExecuteAsync();
        }

        /// <summary>
        /// Returns true once the close command has run.
        /// </summary>
        public async override Task<bool> OnCancelRequested()
        {
            await this.CancelarCommand.ExecuteAsync();

            return true;
        }

        /// <summary>
        /// Sets the process and product names on the shared flat object before logging step 1 ("1
        /// inicio", status "iniciado"). The event uses the TransactionId of the incoming Flat,
        /// which is null when none was passed.
        /// </summary>
        private void RegistrarBajaFlat()
        {
            flat.ProcessName = "baja bizum";
            flat.ProductName = "bizum";

            this.TrackState(new DataLayerBuilder().WithSubsections("cuentas", "baja bizum", "1 inicio", "", "", "")
                .WithProductName(flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(flat?.ProductCode)
                .WithTransactionID(flat?.TransactionId)
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessName(flat?.ProcessName)
                .WithProcessStatus("iniciado")
                .WithProcessOrigin(flat?.ProcessOrigin)
                .WithEvent(1, InputParameter?.Flat?.TransactionId)
            .Build());
        }


    }

    /// <summary>
    /// Row model for the pending-operations list; LoadOperacionesPendientes fills only Nombre.
    /// </summary>
    public class BizumOperacionPendienteViewModel
    {
        public TipoOperacion Operacion { get; set; }
        public string Nombre { get; set; }
        public AmountViewModel Cantidad { get; set; }
        public string Concepto { get; set; }
    }
}
