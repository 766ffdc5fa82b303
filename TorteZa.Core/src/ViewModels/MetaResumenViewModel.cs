/*
 * Drives the summary step of a goals account opening wizard. Initialize fills the holder name,
 * today's date and the IBAN of the linked account, which is picked from the user's account list.
 * The contract and annex commands each use the operation id from the input args to fetch a
 * document, then open it as a PDF. Opening the annex also sets a flag. The back action and the
 * Volver command both leave for the finance screen with the goals tab selected. IsBusy is raised
 * around each load and always cleared in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the operation id that the contract and annex requests parse into a Guid.
    /// </summary>
    public class MetaResumenViewModelArgs : BaseViewModelArgs
    {
        public string IdOperacion { get; set; }
    }
    /// <summary>
    /// Summary step. It shows the holder, today's date and the linked account, and opens the
    /// contract and annex PDFs for the operation.
    /// </summary>
    public class MetaResumenViewModel : BaseWizardViewModel<MetaResumenViewModelArgs>
    {

        public override bool UsarAspaParaCancelar => true;

        public override bool OcultarToolbarInferior => false;
        #region Methods

        #region Object lifecycle 
        /// <summary>
        /// Going back leaves the wizard and opens the finance screen with the goals tab selected,
        /// the same as the Volver command.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                MisFinanzasViewModelArgs misFinanzasViewModelArgs = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };
                await this._navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(misFinanzasViewModelArgs);
            }
            catch (Exception ex)
            {
                // Passes false as the error flag here, while Initialize passes true for its load
                // errors.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacionProducto/app/cuenta-metas/");
            }
        }
        public MetaResumenViewModel()
        {

        }

        /// <summary>
        /// The base class initializes before this runs. IsBusy is cleared in finally, so the busy
        /// state ends whether the account lookup succeeds or throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                // The localized text is looked up with the property name "Title" as its key.
                Title = GetLocalizedText(nameof(Title));

                Titular = App.Usuario.NombreCompleto;
                // The date uses two-digit day and month and a four-digit year, separated by
                // slashes. It is set only here and does not change while the screen stays open.
                Fecha = DateTime.Now.ToString("dd/MM/yyyy");

                // The account lookup runs last, so the holder and date are already shown if it
                // throws.
                CuentaAsociada = await GetCuentaAsociada();
            }
            catch (Exception ex)
            {
                // Uses the true error flag while loading, like the other wizard screens.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task<string> GetCuentaAsociada()
        {
            // The accounts manager is resolved from the IoC container on each call rather than
            // kept in a field.
            IEnumerable<CuentaManagerModel> listaCuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
            // The linked account is the first one with mode "90" and agreement 0. If none matches,
            // FirstOrDefault returns null and the next line throws, which Initialize handles as an
            // error.
            CuentaManagerModel cuentaAsociada = listaCuentas.Where(c => (c.Modo == "90") && (c.Convenio == 0m)).FirstOrDefault();
            return cuentaAsociada.Iban;
        }

        #endregion

        #region Ver informacion
        private IMvxAsyncCommand _verInformacionCommand;
        /// <summary>
        /// The command is created on first access and then reused. Its can-execute check always
        /// returns true, so it is never disabled.
        /// </summary>
        public IMvxAsyncCommand VerInformacionCommand => _verInformacionCommand ?? (_verInformacionCommand = new MvxAsyncCommand(async () => { await ExecuteVerPrecontratoCommand(); }, () => { return CanExecuteVerInformacionCommand(); }));

        private async Task ExecuteVerPrecontratoCommand()
        {
            try
            {
                // IsBusy stays true for both the document request and the PDF opening.
                IsBusy = true;
                await MostrarContrato();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally { IsBusy = false; }
        }

        private bool CanExecuteVerInformacionCommand()
        {
            return true;
        }

        /// <summary>
        /// This method is public and has no error handling of its own. A caller outside the command
        /// must catch exceptions and manage IsBusy itself.
        /// </summary>
        public async Task MostrarContrato()
        {

            // IdOperacion must be a valid Guid string. The Guid constructor throws on null or bad
            // format, and that error is handled by the command.
            ObtenerContratoAltaCuentaMetasResponse responseContrato = await Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>().ObtenerContratoAltaCuentaMetas(new Guid(InputParameter.IdOperacion));
            // The document manager is resolved again on each call, like the contract manager
            // above.
            IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            // The file name gets today's date, so a document named "Contrato" becomes
            // "Contrato_05032024.pdf" on that date.
            await _documentManager.OpenPdf(responseContrato.Documento, responseContrato.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", responseContrato.NombreDocumento);
        }

        #endregion

        #region Ver anexo
        private IMvxAsyncCommand _VerAnexoCommand;
        /// <summary>
        /// Built the same lazy way as VerInformacionCommand, with a can-execute check that always
        /// returns true.
        /// </summary>
        public IMvxAsyncCommand VerAnexoCommand => _VerAnexoCommand ?? (_VerAnexoCommand = new MvxAsyncCommand(async () => { await ExecuteVerAnexoCommand(); }, () => { return CanExecuteVerAnexoCommand(); }));

        private async Task ExecuteVerAnexoCommand()
        {
            try
            {
                IsBusy = true;
                await MostrarAnexo();
                // Marked as read only after the annex opened without throwing.
                AnexoLeido = true;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally { IsBusy = false; }
        }

        private bool CanExecuteVerAnexoCommand()
        {
            return true;
        }

        private async Task MostrarAnexo()
        {
            // Needs the same Guid format of IdOperacion as the contract request. A bad value
            // throws here, so AnexoLeido stays unchanged.
            ObtenerAnexoAltaCuentaMetasResponse responseAnexo = await Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>().ObtenerAnexoAltaCuentaMetas(new Guid(InputParameter.IdOperacion));
            IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            // The file name is built the same way as the contract's, with today's date in ddMMyyyy
            // form. The last argument passes the bare document name.
            await _documentManager.OpenPdf(responseAnexo.Documento, responseAnexo.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", responseAnexo.NombreDocumento);
        }


        private bool anexoLeido;
        /// <summary>
        /// Starts as false and is only ever set to true in this class, so it never goes back to
        /// false once the annex has been opened. SetProperty raises the change notification that
        /// the view binds to.
        /// </summary>
        public bool AnexoLeido
        {
            get => anexoLeido;
            set => SetProperty(ref anexoLeido, value);
        }
        #endregion



        #region Volver


        private IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => { await ExecuteVolverCommand(); }, () => { return CanExecuteVolverCommand(); }));

        /// <summary>
        /// Performs the same navigation as OnBackNavigation, so the toolbar button and the back
        /// action lead to the same screen.
        /// </summary>
        private async Task ExecuteVolverCommand()
        {
            try
            {
                MisFinanzasViewModelArgs misFinanzasViewModelArgs = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };
                await this._navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(misFinanzasViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }


        private bool CanExecuteVolverCommand()
        {
            return true;
        }

        #endregion

        private string titular;
        /// <summary>
        /// Each of these bound properties uses SetProperty, which raises a change notification only
        /// when the new value differs from the stored one.
        /// </summary>
        public string Titular
        {
            get => titular;
            set => SetProperty(ref titular, value);
        }

        private string fecha;
        public string Fecha
        {
            get => fecha;
            set => SetProperty(ref fecha, value);
        }

        private string cuentaAsociada;
        public string CuentaAsociada
        {
            get => cuentaAsociada;
            set => SetProperty(ref cuentaAsociada, value);
        }



        /// <summary>
        /// Builds a dictionary of analytics values that is fixed apart from the transaction id.
        /// There are six subsection slots, and the last two are empty. The null-conditional chain
        /// passes a null transaction id when the args or their Flat data are missing, instead of
        /// throwing.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("mis finanzas", "mis metas", "contratacion cuenta metas", "resumen operación", "", "")
                    .WithProductType("cuentas")
                    .WithProductName("cuenta ahorro metas")
                    .WithProcessType("contratacion")
                    .WithProcessName("contratacion cuenta metas")
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessOrigin("mis finanzas")
                    .Build();
        }

        #endregion
    }
}
