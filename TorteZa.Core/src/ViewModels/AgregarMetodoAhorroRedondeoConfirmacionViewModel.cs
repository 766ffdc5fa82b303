/*
 * Drives the screen shown at the end of adding a round-up savings method, and switches its texts
 * and buttons on the `HasError` flag it receives. `Initialize` shows the busy state, copies
 * `InputParameter.HasError` into `HasError`, then picks the normal or error title and description
 * keys. The `HasError` setter refreshes both guarded commands, so exactly one of
 * `VerResumenCommand` (success) and `VolverCommand` (error) can run. `VerResumenCommand` forwards
 * the operation data to the summary view model. The close, back and return paths all go to
 * `MisFinanzasViewModel` with the goals tab selected. `DescargarAnexoCommand` fetches the
 * operation's receipt and opens it as a PDF.
 */
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Meta;
using MvvmCross;
using MvvmCross.Commands;
using System;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels
{
	public class AgregarMetodoAhorroRedondeoConfirmacionViewModel : BaseWizardViewModel<AgregarMetodoAhorroRedondeoConfirmacionViewModelArgs>
	{

        /// <summary>
        /// Each command field stays null until its property is first read, then holds the single
        /// cached instance.
        /// </summary>
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _volverCommand;
        private IMvxAsyncCommand _cerrarCommand;
        private IMvxAsyncCommand descargarAnexoCommand;
        private bool hasError;

        public override bool OcultarToolbarInferior => true;
        /// <summary>
        /// Leaves through `MisFinanzasViewModel` with the goals tab selected, the same target used
        /// by `VolverCommand` and `CerrarCommand`.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                var parametros = new MisFinanzasViewModelArgs() { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(parametros);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        public AgregarMetodoAhorroRedondeoConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // Holds `IsBusy` true for one second before the result texts are set.
                await Task.Delay(1000);

                // Going through the setter rather than the field is what raises
                // `CanExecuteChanged` on both guarded commands.
                HasError = InputParameter.HasError ;

                if (!HasError)
                {

                    Titulo = GetLocalizedText("Titulo");
                    Descripcion = GetLocalizedText("Descripcion");
                }
                else
                {
                    Titulo = GetLocalizedText("TituloError");
                    Descripcion = GetLocalizedText("DescripcionError");
                }
            }
            catch (Exception ex)
            {
                // The `finally` below still clears `IsBusy` after this handler returns.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }


        }
        #region Commands

        public IMvxAsyncCommand VerResumenCommand
        {
            // Created once on first access and cached; the can-execute delegate re-reads
            // `HasError` each time it is queried.
            get { return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => { await ExecuteVerResumenCommand(); }, () => { return CanExecuteVerResumenCommand(); })); }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Passes on the operation id, goal, associated card names and `Flat` unchanged
                // from this screen's input.
                var parametros = new AgregarMetodoAhorroRedondeoResumenViewModelArgs() 
                { 
                    IdOperacion = InputParameter.IdOperacion, 
                    Meta = InputParameter.Meta,
                    TarjetasAsociadas = InputParameter?.TarjetasAsociadas,
                    Flat = InputParameter.Flat,
                };
                await _navigationService.Navigate<AgregarMetodoAhorroRedondeoResumenViewModel, AgregarMetodoAhorroRedondeoResumenViewModelArgs>(parametros);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Enabled only on success; `CanExecuteVolverCommand` is its exact inverse.
        /// </summary>
        private bool CanExecuteVerResumenCommand()
        {
            return !HasError;
        }

        public IMvxAsyncCommand VolverCommand
        {
            get { return _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => { await ExecuteVolverCommand(); }, () => { return CanExecuteVolverCommand(); })); }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                var parametros = new MisFinanzasViewModelArgs() { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(parametros);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return HasError;
        }

        public IMvxAsyncCommand CerrarCommand
        {
            // Has no can-execute guard, so it is available in both the success and error states.
            get { return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => { await ExecuteCerrarCommand(); })); }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                var parametros = new MisFinanzasViewModelArgs() { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(parametros);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand DescargarAnexoCommand
        {
            get { return descargarAnexoCommand ?? (descargarAnexoCommand = new MvxAsyncCommand(async () => { await ExecuteDescargarAnexoCommand(); })); }
        }


        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                // Uses `IsBusyDocumento` rather than `IsBusy`, so the download has its own busy
                // indicator.
                IsBusyDocumento = true;
                // The operation id is converted to a `Guid` here; a value the conversion rejects
                // throws into the catch below.
                var response = await Mvx.IoCProvider.Resolve<IOperativasMetasManager>().ObtenerJustificanteCreacionRedondeoTarjeta(new Guid(InputParameter.IdOperacion));
                // The file name is the document name, an underscore, today's local date as
                // `ddMMyyyy`, and `.pdf`.
                await Mvx.IoCProvider
                    .Resolve<IDocumentManager>()
                    .OpenPdf(response.Justificante, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Anexo"));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Runs on success and on failure, so the download indicator is always cleared.
                IsBusyDocumento = false;
            }

        }
        #endregion

        #region Properties

        public bool HasError
        {
            get { return hasError; }
            set
            {
                SetProperty(ref hasError, value);

                // Reading these properties creates the commands if they do not exist yet, so this
                // is safe to reach before any view binds them.
                VerResumenCommand.RaiseCanExecuteChanged();
                VolverCommand.RaiseCanExecuteChanged();
            }
        }

        private string titulo;
        public string Titulo
        {
            get { return titulo; }
            set { SetProperty(ref titulo, value); }
        }

        private string descripcion;
        public string Descripcion
        {
            get { return descripcion; }
            set { SetProperty(ref descripcion, value); }
        }
        #endregion
    }
}
