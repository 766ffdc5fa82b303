/*
 * Shows the summary screen that ends the contracting flow and lets the user open the contract and
 * annex PDFs for the operation. Initialize fills the holder's name and NIF from App.Usuario,
 * formatted dates, and the IBAN of the linked account. Each document command fetches bytes by
 * InputParameter.IdOperacion and opens them only when there are any, with IsBusyDocumento marking
 * the download. Cancelling asks for confirmation and then goes home, and back navigation leads to
 * the same cancel flow.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    public class ContratarCuentaConTuCasaResumenViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Key for both document fetches on this screen.
        /// </summary>
        public Guid IdOperacion { get; set; }
    }


    public class ContratarCuentaConTuCasaResumenViewModel : BaseWizardViewModel<ContratarCuentaConTuCasaResumenViewModelArgs>
    {
        private readonly IContratarCuentaConTuCasaManager _contratarCuentaConTuCasaManager;
        private readonly IDocumentManager _documentManager;
        private readonly ICuentasManager _cuentasManager;

        private string fecha;
        private string cuentaAsociada;
        private string nif;
        private string fechaValidez;
        private string fechaEfecto;
        private IMvxAsyncCommand _leerContratoCommand;
        private IMvxAsyncCommand _leerAnexoCommand;
        private IMvxAsyncCommand _irAInicioCommand;
        public override async Task<bool> OnCancelRequested()
        {
            // The && short-circuits: the home screen is opened only after the user confirms, and
            // the result is false if they decline.
            return await RequestCancelConfirmationFromUser(
                    GetLocalizedSharedText("WizardCancelMessage"),
                    GetLocalizedSharedText("WizardCancelTitle"),
                    GetLocalizedSharedText("WizardCancelYes"),
                    GetLocalizedSharedText("WizardCancelNo"))
                && await _navigationService.Navigate<HomeResumenViewModel>();
        }

        public override Task OnBackNavigation()
        {
            return OnCancelRequested(); // En resumen no hay opción de volver atrás, solo cancelar
        }

        public ContratarCuentaConTuCasaResumenViewModel() : base()
        {
            // The managers are resolved once here and reused by every command.
            _contratarCuentaConTuCasaManager = Mvx.IoCProvider.Resolve<IContratarCuentaConTuCasaManager>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Titular = App.Usuario.NombreCompleto;
                NIF = App.Usuario.NIF;
                // Removing dots and uppercasing drops the trailing dot that some cultures add to
                // abbreviated months, so "ene." shows as "ENE".
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                FechaValidez = DateTime.Now.ToString("dd/MM/yyyy");
                // Runs last, so a failure here still leaves the name, NIF and dates set.
                CuentaAsociada = await GetCuentaAsociada();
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

        private async Task<string> GetCuentaAsociada()
        {
            // Takes the first account whose Modo is "38" and whose Convenio is 0. With no match,
            // the result is null and CuentaAsociada stays empty.
            return (await _cuentasManager.GetMisCuentas()).Where(c => c.Modo == "38" && c.Convenio == 0).FirstOrDefault()?.Iban;
        }

        private string _titular = string.Empty;
        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }
        /// <summary>
        /// Fecha actual en formato dd/MMM/yyyy
        /// </summary>
        public string Fecha
        {
            get { return fecha; }
            set { SetProperty(ref fecha, value); }
        }
        /// <summary>
        /// Cuenta Talvotix asociada la cuenta del nuevo cliente
        /// </summary>
        public string CuentaAsociada
        {
            get { return cuentaAsociada; }
            set { SetProperty(ref cuentaAsociada, value); }
        }
        /// <summary>
        /// NIF del cliente
        /// </summary>
        public string NIF
        {
            get { return nif; }
            set { SetProperty(ref nif, value); }
        }
        public string FechaValidez
        {
            get { return fechaValidez; }
            set { SetProperty(ref fechaValidez, value); }
        }
        public string FechaEfecto
        {
            get { return fechaEfecto; }
            set { SetProperty(ref fechaEfecto, value); }
        }


        #region Comandos 
        public IMvxAsyncCommand LeerContratoCommand
        {
            get
            {
                return _leerContratoCommand ??
                    (_leerContratoCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteLeerContratoCommand();
                    }));
            }
        }

        private async Task ExecuteLeerContratoCommand()
        {
            try
            {
                // Uses IsBusyDocumento rather than IsBusy, keeping the document download separate
                // from screen-wide loading.
                IsBusyDocumento = true;
                var response = await _contratarCuentaConTuCasaManager.ObtenerContratoAlta(InputParameter.IdOperacion);
                // A null or empty Documento does nothing, and the user gets no message.
                if (response.Documento != null && response.Documento.Any())
                {
                    // The file name is NombreDocumento, an underscore and today's date as
                    // ddMMyyyy, plus ".pdf"; NombreDocumento is also passed as the title.
                    await _documentManager.OpenPdf(response.Documento, string.Format("{0}_{1}.pdf", response.NombreDocumento, DateTime.Now.ToString("ddMMyyyy")), response.NombreDocumento);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        public IMvxAsyncCommand LeerAnexoCommand
        {
            get
            {
                return _leerAnexoCommand ??
                    (_leerAnexoCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteLeerAnexoCommand();
                    }));
            }
        }
        private async Task ExecuteLeerAnexoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var response = await _contratarCuentaConTuCasaManager.ObtenerAnexoAlta(InputParameter.IdOperacion);
                // Same as the contract, but the bytes come from Anexo while the name still comes
                // from NombreDocumento.
                if (response.Anexo != null && response.Anexo.Any())
                {
                    await _documentManager.OpenPdf(response.Anexo, string.Format("{0}_{1}.pdf", response.NombreDocumento, DateTime.Now.ToString("ddMMyyyy")), response.NombreDocumento);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                return
                    _irAInicioCommand ??
                    (_irAInicioCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteIrAInicioCommand();
                    }));
            }
        }
        private async Task ExecuteIrAInicioCommand()
        {

            try
            {
                // Goes home without the confirmation that OnCancelRequested asks for.
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        #endregion
    }
}
