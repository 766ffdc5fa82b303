/*
 * Shows the final screen after a merchant Bizum payment is accepted. On start it fetches the
 * acceptance receipt for the operation id passed in, saves the receipt bytes to a local file and
 * exposes the file path. Its commands open the receipt as a PDF, move to a summary screen built
 * from the same input, or return to the root view. The receipt response is kept in a field, so the
 * open command reuses the bytes fetched during initialization instead of requesting them again.
 * Back navigation and cancel both end at the root view.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.OperacionesPagoEnComercioOnLine;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input passed from the previous step; its values are copied into the summary arguments.
    /// IdOperacion can be set only inside this assembly and must hold a GUID string, because
    /// Initialize parses it.
    /// </summary>
    public class BizumAceptarPagoComerciosConfirmacionViewModelArgs
    {
        public AmountViewModel Importe { get; set; }  
        public string Titulo { get; set; }            
        public string Concepto { get; set; }          
        public string Fecha { get; set; }             
        public string Hora { get; set; }              
        public string Mensaje { get; set; }           
        public string NombreOrdenante { get; set; }
        public string CuentaIban { get; set; }        
        public string IdReferencia { get; set; }
        public string IdOperacion { get; internal set; }
    }

    public class BizumAceptarPagoComerciosConfirmacionViewModel : BaseReturnableWizardViewModel<BizumAceptarPagoComerciosConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint
        {
            get
            {
                return true;
            }
        }

        public override bool UsarAspaParaCancelar => true;

        public BizumAceptarPagoComerciosConfirmacionViewModel() : base()
        {
            
        }

        /// <summary>
        /// Receipt response from Initialize; it stays null if the fetch failed or has not finished,
        /// and then the open-PDF command does nothing.
        /// </summary>
        private ObtenerJustificanteAceptacionPagoEnComercioOnlineResponse justificante;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                NombreOrdenante = InputParameter?.NombreOrdenante;

                var _requesToPayManager = Mvx.IoCProvider.Resolve<IRequestToPayManager>();
                // new Guid throws on a null or malformed IdOperacion; the exception is caught
                // below, so the screen still shows, with no receipt and no file path.
                justificante = await _requesToPayManager.ObtenerJustificanteAceptacionPagoEnComercioOnline(new Guid(InputParameter.IdOperacion));
                
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The file is written only when both the response and its byte content exist, so
                // Filepath stays null otherwise.
                if (justificante != null && justificante.Justificante != null)
                {
                    Filepath = await _documentManager.SaveFileFromByteArray(justificante.Justificante, justificante.NombreJustificante);
                }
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

        private IMvxAsyncCommand _verResumenCommand;
        /// <summary>
        /// Created on first read and then cached; the final false keeps a second execution from
        /// starting while one is still running, and the other commands here use the same setting.
        /// </summary>
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => { await ExecuteVerResumenCommand(); }, () => CanExecuteVerResumenCommand(), false));
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The summary arguments copy the input fields one by one, except CuentaIban, which
                // is read from the current user's Bizum profile and is null when that profile has
                // no account.
                var args = new BizumAceptarPagoComerciosResumenViewModelArgs()
                {
                    Titulo = InputParameter.Titulo,
                    Importe = InputParameter.Importe,
                    Concepto = InputParameter.Concepto,
                    Fecha = InputParameter.Fecha,
                    Hora = InputParameter.Hora,
                    Mensaje = InputParameter.Mensaje,
                    NombreOrdenante = InputParameter.NombreOrdenante,
                    CuentaIban = App.Usuario.PerfilBizum.CuentaUsuario?.Iban,
                    IdReferencia = InputParameter.IdReferencia
                };
                await _navigationService.Navigate<BizumAceptarPagoComerciosResumenViewModel, BizumAceptarPagoComerciosResumenViewModelArgs>(args, null);
            }
            catch (Exception ex2)
            {
                await HandleTalvotixError(ex2, false);
            }
        }
        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => { await ExecuteIrAInicioCommand(); }, () => CanExecuteIrAInicioCommand(), false));
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex2)
            {
                await HandleTalvotixError(ex2, false);
            }
        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        private string _nombreOrdenante;
        public string NombreOrdenante
        {
            get { return _nombreOrdenante; }
            set
            {
                SetProperty(ref _nombreOrdenante, value);
            }
        }

        /// <summary>
        /// Back runs the same command as the home button, so it shares that command's error
        /// handling.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync(null);
        }

        /// <summary>
        /// Cancel calls the navigation service directly and returns whatever ChangePresentation
        /// reports.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint(false));            
        }

        #region guardar Justificante Comercio

        private string _Filepath;
        /// <summary>
        /// Path of the saved receipt file, set only by Initialize.
        /// </summary>
        public string Filepath
        {
            get { return _Filepath; }
            set
            {
                SetProperty(ref _Filepath, value);
            }
        }

        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(async () => { await ExecuteGuardarJustificanteCommand(); }, () => CanExecuteGuardarJustificanteCommand(), false));

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;

                // Without receipt bytes the command returns with nothing opened; IsBusyDocumento
                // is still reset in finally.
                if (justificante?.Justificante != null)
                {
                    var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The PDF name is the receipt name, an underscore, and the current local date
                    // as ddMMyyyy. A receipt named R becomes R_ followed by a two-digit day, a
                    // two-digit month and a four-digit year, then .pdf.
                    await _documentManager.OpenPdf(justificante.Justificante, justificante.NombreJustificante + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificante.NombreJustificante);
                }
            }
            catch (Exception ex2)
            {
                await HandleTalvotixError(ex2, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }
        #endregion
    }    
}
