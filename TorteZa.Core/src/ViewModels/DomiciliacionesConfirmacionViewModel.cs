/*
 * Closes a direct-debit change flow. For a single operation, Initialize fetches the operation's
 * proof document from the cancel or modify manager, keeps its bytes and name, and saves a PDF copy
 * whose path is exposed in Filepath. The save-proof command opens those bytes as a PDF, the
 * summary command passes the original arguments on to the summary screen, and cancel and back both
 * reset navigation to the root view. For multiple operations no document is fetched and the
 * documents area stays hidden.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// IdOperacion can only be set from inside this assembly, and for single operations it must
    /// hold text that the Guid constructor accepts.
    /// </summary>
    public class DomiciliacionesConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DomiciliacionesActualizarViewModel Modificacion { get; set; }
        //CP-2621: Si la modificación es masiva
        public string IdOperacion { get; internal set; }
        public bool EsOperacionMultiple { get; set; }
    }

    public class DomiciliacionesConfirmacionViewModel : BaseReturnableWizardViewModel<DomiciliacionesConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Filled by Initialize and read by ExecuteGuardarJustificanteCommand; these stay null when
        /// the operation is multiple or no proof came back.
        /// </summary>
        byte[] Justificante;
        string NombreDocumento;
        string filepath;

        #region CTOR
        public DomiciliacionesConfirmacionViewModel() { }
        #endregion

        #region Base Overrides
        public override bool UsarAspaParaCancelar => true;
        protected override bool IsNonReturnableCheckpoint => false;

        public override async Task Initialize()
        {
            // MANDATORY!!!!
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                //CP-2773: Impresión de justificante
                if (InputParameter != null && !InputParameter.EsOperacionMultiple)
                {
                    DocumentosVisible = true;
                    // Only a cancellation uses the cancel manager; every other modification type,
                    // including a missing Modificacion, goes to the modify manager.
                    if (InputParameter?.Modificacion?.TipoModificacion == DomiciliacionTipoModificacion.Cancelar)
                    {
                        var cancelManager = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarManager>();
                        // An IdOperacion that is null or not a valid GUID makes the Guid
                        // constructor throw, and the catch below reports the error.
                        var justificanteCancelar = await cancelManager.GetJustificanteCancelarDomiciliacion(new Guid(InputParameter.IdOperacion));

                        Justificante = justificanteCancelar?.Justificante;
                        NombreDocumento = justificanteCancelar?.NombreDocumento;
                        // The file is written only when bytes came back; it is saved as
                        // NombreDocumento plus .pdf, and its path is published to the view through
                        // Filepath.
                        if (justificanteCancelar != null && justificanteCancelar.Justificante != null)
                        {
                            var filePath = await _documentManager.SaveFileFromByteArray(justificanteCancelar.Justificante, $"{justificanteCancelar.NombreDocumento}.pdf");
                            Filepath = filePath;
                        }
                    }
                    else
                    {
                        var modificarManager = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarManager>();
                        var justificanteModificar = await modificarManager.GetJustificanteModificarDomiciliacion(new Guid(InputParameter.IdOperacion));
                        Justificante = justificanteModificar?.Justificante;
                        NombreDocumento = justificanteModificar?.NombreDocumento;
                        if (justificanteModificar != null && justificanteModificar.Justificante != null)
                        {
                            var filePath = await _documentManager.SaveFileFromByteArray(justificanteModificar.Justificante, $"{justificanteModificar.NombreDocumento}.pdf");
                            Filepath = filePath;
                        }
                    }
                }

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

        /// <summary>
        /// Path of the saved PDF copy; stays null unless Initialize saved one.
        /// </summary>
        public string Filepath { get => filepath; set => SetProperty(ref filepath, value); }

        #region Bindings/Commands
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(
                                async () => { await ExecuteGuardarJustificanteCommand(); },
                                () => { return CanExecuteGuardarJustificanteCommand(); },
                                false));
        /// <summary>
        /// Sets IsBusyDocumento while it runs and opens the stored bytes as a PDF whose file name
        /// appends today's date as ddMMyyyy to NombreDocumento, so a document named Recibo becomes
        /// Recibo_ followed by eight date digits and .pdf.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;

                if (Justificante != null)
                {
                    var manager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    await manager.OpenPdf(Justificante, $"{NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", NombreDocumento);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusyDocumento = false; }
        }
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }
        private IMvxAsyncCommand _guardarJustificanteCommand;


        /// <summary>
        /// Shared by cancel and back: ChangePresentation with RootViewPresentationHint returns to
        /// the root view, and errors are reported rather than thrown.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
                                async () => { await ExecuteVolverAInicioCommand(); },
                                () => { return CanExecuteVolverAInicioCommand(); },
                                false));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        private IMvxAsyncCommand _volverAInicioCommand;

        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(
                                async () => { await ExecuteVerResumenCommand(); },
                                () => { return CanExecuteVerResumenCommand(); },
                                false));
        /// <summary>
        /// Forwards Modificacion, Flat and EsOperacionMultiple unchanged. InputParameter is
        /// dereferenced directly for EsOperacionMultiple, so a null argument throws and is reported
        /// through HandleTalvotixError.
        /// </summary>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                var args = new DomiciliacionesResumenViewModelArgs()
                {
                    Modificacion = InputParameter?.Modificacion,
                    Flat = InputParameter?.Flat,
                    EsOperacionMultiple = InputParameter.EsOperacionMultiple
                };

                await _navigationService.Navigate<DomiciliacionesResumenViewModel, DomiciliacionesResumenViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
        private IMvxAsyncCommand _verResumenCommand;

        bool _DocumentosVisible;
        public bool DocumentosVisible
        {
            get => _DocumentosVisible;
            set => SetProperty(ref _DocumentosVisible, value);
        }

        #endregion

        #region Navegación

        /// <summary>
        /// Cancelling here needs no confirmation: it returns to the root view and reports the
        /// request as handled.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
        #endregion
    }
}
