/*
 * Drives the confirmation screen at the end of the send flow. Initialize reads the operation data
 * passed in and builds the title, description and warning flags from the validated recipients.
 * When an operation id is present it fetches the operation's receipt, saves it to a file and then
 * sends a tracking event. The receipt response is kept in a field so the save command can later
 * open the same bytes as a PDF. Going back and cancelling both reset navigation to the root view,
 * and each command reports failures through the shared error handler.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Operaciones;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{

    public class BizumEnviarConfirmacionViewModel : BaseReturnableWizardViewModel<BizumEnviarConfirmacionViewModelArgs>
    {
        #region Implementación BaseReturnableWizardViewModel
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;
        #endregion

        
        #region Miembros privados
        /// <summary>
        /// Receipt response fetched in Initialize. It stays null when no operation id was passed,
        /// when the fetch failed or when it returned nothing, and GuardarJustificanteCommand then
        /// opens nothing.
        /// </summary>
        ObtenerJustificanteOperacionEnvioPagoBizumResponse justificante;
        #endregion

        #region Métodos    
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // ToList copies the validated recipients into a new list. A null anywhere in the
                // chain leaves Destinatarios null, which the checks below treat as a warning case
                // and as the singular description.
                Destinatarios = InputParameter?.DatosOperacion?.DestinatariosValidados?.ToList();

                // The plural template is used only for two or more recipients. With one, none or a
                // null list, the singular template gets the same per-recipient amount; for
                // example, three recipients select DescripcionMultiple.
                if (Destinatarios != null && Destinatarios.Count > 1)
                {
                    Descripcion = String.Format(GetLocalizedText("DescripcionMultiple"), InputParameter.DatosOperacion.ImporteIndividual);
                }
                else
                {
                    Descripcion = String.Format(GetLocalizedText("Descripcion"), InputParameter.DatosOperacion.ImporteIndividual);
                }


                // Warning is true for an invitation, for a missing recipient list, or when any
                // recipient failed validation. Only a non-invitation whose recipients all
                // succeeded gives false.
                EsWarning =
                    InputParameter.EsInvitacion ||
                    (Destinatarios == null || Destinatarios.Any(d => !d.Success));

                AvisoVisible = InputParameter.EsInvitacion;

                // The partial title counts the failed recipients through NumeroEnTexto: two
                // failures format the template with "dos", seven with "7".
                if (Destinatarios != null && Destinatarios.Any(d => !d.Success))
                {
                    Titulo = String.Format(GetLocalizedText("TituloParcial"), NumeroEnTexto(Destinatarios.Count(d => !d.Success)));
                }
                else
                {
                    Titulo = String.Format(GetLocalizedText("Titulo"));
                }

                // The receipt is requested only when an id exists; otherwise the receipt-button
                // flag is raised straight away.
                if (!string.IsNullOrEmpty(InputParameter?.IdOperacion))
                {
                    var bizumEntreParticularesManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();

                    // new Guid throws FormatException on a malformed id. That drops into the catch
                    // below, skipping both the file save and the tracking call.
                    justificante = await bizumEntreParticularesManager.ObtenerJustificanteOperacionEnvioPagoBizum(new Guid(InputParameter.IdOperacion));

                    var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                    if (justificante != null && justificante?.Justificante != null)
                    {
                        // Filepath takes the path the document manager returns for the saved
                        // bytes. It stays unset when the response or its byte array is null.
                        this.Filepath = await _documentManager.SaveFileFromByteArray(justificante.Justificante, justificante.NombreDocumento);
                    }
                }
                else
                {
                    OcultarBotonJustificanteVisible = true;
                }

                // Tracking runs only after every step above has completed; any exception earlier
                // skips it.
                BizumEnviarConfirmacionFlat();
            }
            catch (Exception e)
            {
                // Same flag as the no-id branch, here set on any failure in the steps above.
                OcultarBotonJustificanteVisible = true;
                await HandleTalvotixError(e, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Cleared in finally, so the busy state ends on success and on failure alike.
                IsBusy = false;
            }
        }

        #endregion

        #region Propiedades
        public IList<BizumDestinatarioValidadoItemViewModel> Destinatarios
        {
            get => _Destinatarios;
            set => SetProperty(ref _Destinatarios, value);
        }

        public string Titulo
        {
            get => _Titulo;
            set => SetProperty(ref _Titulo, value);
        }

        public string Descripcion
        {
            get => _Descripcion;
            set => SetProperty(ref _Descripcion, value);
        }

        public bool EsWarning
        {
            get => _EsWarning;
            set => SetProperty(ref _EsWarning, value);
        }

        public bool AvisoVisible
        {
            get => _AvisoVisible;
            set => SetProperty(ref _AvisoVisible, value);
        }

        #endregion
        #region VerResumenCommand
        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                // Created on first access and reused afterwards; its CanExecute returns true every
                // time.
                _verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), () => CanExecuteVerResumenCommand());
                return _verResumenCommand;
            }
        }
        IList<BizumDestinatarioValidadoItemViewModel> _Destinatarios;
        string _Titulo;
        string _Descripcion;
        bool _EsWarning;
        bool _AvisoVisible;
        private IMvxAsyncCommand _verResumenCommand;

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Only DatosOperacion is forwarded; the receipt and the texts computed in
                // Initialize are not passed to the summary screen.
                var viewModelArgs = new BizumEnviarResumenViewModelArgs
                {
                    DatosOperacion = this.InputParameter?.DatosOperacion
                };

                await this._navigationService.Navigate<BizumEnviarResumenViewModel, BizumEnviarResumenViewModelArgs>(viewModelArgs);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteVerResumenCommand()

        {
            return true;
        }
        #endregion

        #region IrAInicioCommand
        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand());
                return _irAInicioCommand;
            }
        }
        private IMvxAsyncCommand _irAInicioCommand;

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // Resets navigation to the root view without animation; OnBackNavigation and
                // OnCancelRequested reach the same root view.
                await this._navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation does not return to earlier wizard steps. It runs IrAInicioCommand and so
        /// goes to the root view.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }
        #endregion



        #region Cancelar
        /// <summary>
        /// Cancelling also resets to the root view and returns the result of that presentation
        /// change.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await this._navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
        }
        #endregion

        #region Documentación Justificante

        #region Propiedades
        public string Filepath
        {
            get => _Filepath;
            set => SetProperty(ref _Filepath, value);
        }

        string _Filepath;
        #endregion
        #region GuardarJustificanteCommand
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                _guardarJustificanteCommand = _guardarJustificanteCommand ?? new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), () => CanExecuteGuardarJustificanteCommand());
                return _guardarJustificanteCommand;
            }
        }
        private IMvxAsyncCommand _guardarJustificanteCommand;

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // IsBusyDocumento is separate from IsBusy, so opening the document has its own
                // busy state, reset in finally.
                this.IsBusyDocumento = true;

                // Opens the in-memory bytes kept from Initialize, not the file saved at Filepath.
                // With no receipt, the command does nothing beyond toggling the busy flag.
                if (justificante?.Justificante != null)
                {
                    var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The file name appends an underscore, the current local day, month and
                    // four-digit year as ddMMyyyy, and ".pdf". A document named "R" becomes "R_"
                    // plus eight digits plus ".pdf".
                    await _documentManager.OpenPdf(justificante.Justificante, justificante.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificante.NombreDocumento);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                this.IsBusyDocumento = false;
            }
        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        /// <summary>
        /// Set true when no operation id was given or when Initialize failed. It stays false when
        /// an id was present but the fetch returned no bytes.
        /// </summary>
        public bool OcultarBotonJustificanteVisible
        {
            get => _OcultarBotonJustificanteVisible;
            set => SetProperty(ref _OcultarBotonJustificanteVisible, value);
        }
        bool _OcultarBotonJustificanteVisible;
        #endregion

        #endregion

        #region TrackState

        /// <summary>
        /// Returns null; this screen's tracking data is built and sent by
        /// BizumEnviarConfirmacionFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void BizumEnviarConfirmacionFlat()
        {
            // Reports this screen as step 4 with status "completado". Product, process and
            // transaction values come from the Flat data passed in and are null when it is
            // missing, while the event value falls back to an empty transaction id.
            this.TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections(sub1: "cuentas", sub2: "operaciones bizum", sub3: "4 operacion ok")
            .WithProductName(this.InputParameter?.Flat?.ProductName)
            .WithProductArea("particulares")
            .WithProductCode(this.InputParameter?.Flat?.ProductCode)
            .WithProductType("cuentas")
            .WithProcessType("operativa cliente")
            .WithProcessName(this.InputParameter?.Flat?.ProcessName)
            .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
            .WithProcessQuantity(this.InputParameter?.Flat?.ProcessQuantity)
            .WithProcessStatus("completado")
            .WithProcessStep("4")
            .WithProcessTerm(this.InputParameter?.Flat?.ProcessTerm)
            .WithEvent(13, this.InputParameter?.Flat?.TransactionId ?? "")
            .Build()
            );
        }

        #endregion

        /// <summary>
        /// Spells counts one to five as Spanish words for the partial title. Any other value
        /// returns its digits, including zero and negatives; for example, 6 gives "6".
        /// </summary>
        public static string NumeroEnTexto(int num)
        {
            switch (num)
            {
                case 1:
                    return "uno";
                case 2:
                    return "dos";
                case 3:
                    return "tres";
                case 4:
                    return "cuatro";
                case 5:
                    return "cinco";
                default:
                    return num.ToString();
            }
        }
        
    }

}
