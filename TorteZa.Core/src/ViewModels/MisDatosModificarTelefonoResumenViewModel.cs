/*
 * Shows the summary step of the phone-number change. Initialize copies the old and new numbers
 * from the navigation arguments into read-only bound properties and stamps the operation date. It
 * clears IsBusy in a finally block whether setup succeeds or fails. The close command leaves the
 * wizard by navigating forward to MisDatosViewModel. Errors raised inside the commands are handled
 * with navigateBack false, so the user stays on this screen.
 */
using TorteZa.Core.Models.Jaltatix;
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the summary screen: operation id and old and new numbers.
    /// </summary>
    public class MisDatosModificarTelefonoResumenViewModelArgs
    {
        public string IdOperacion { get; set; }
        public string TelefonoAntiguo { get; set; }
        public string TelefonoNuevo { get; set; }
    }

    /// <summary>
    /// Summary screen shown after the phone change; it is a checkpoint the wizard cannot go back
    /// past.
    /// </summary>
    public class MisDatosModificarTelefonoResumenViewModel : BaseReturnableWizardViewModel<MisDatosModificarTelefonoResumenViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint { get { return true; } }
        public override bool UsarAspaParaCancelar => true;
        public MisDatosModificarTelefonoResumenViewModel()
        {

        }
        public override async Task Initialize()
        {
            // The base initialisation runs outside the try block, so an exception there is not
            // handled by this method and reaches the caller with IsBusy untouched.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The null-conditional reads mean missing arguments leave both numbers null
                // instead of throwing, and the date is still filled in.
                TelefonoNuevo = InputParameter?.TelefonoNuevo;
                TelefonoAntiguo = InputParameter?.TelefonoAntiguo;

                // The date shown is the device's local date when the screen opens, formatted as
                // day/month/year, e.g. 05/03/2024.
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy");


            }
            catch (Exception exception)
            {
                // A failure while preparing the summary sends the user back to the previous
                // screen.
                await HandleTalvotixError(exception, navigateBack: true);
            }
            finally
            {
                // Runs after both success and error, so the busy indicator never stays on once
                // initialisation ends.
                IsBusy = false;
            }
        }


        #region Campos

        string _TelefonoAntiguo;
        public string TelefonoAntiguo
        {
            get => _TelefonoAntiguo;
            // Private setter: only Initialize assigns the number, and bindings can read it but not
            // change it.
            private set => SetProperty(ref _TelefonoAntiguo, value, nameof(TelefonoAntiguo));
        }

        string _TelefonoNuevo;
        public string TelefonoNuevo
        {
            get => _TelefonoNuevo;
            private set => SetProperty(ref _TelefonoNuevo, value, nameof(TelefonoNuevo));
        }

        string _FechaOperacion;
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value, nameof(FechaOperacion));
        }

        #endregion


        #region Descargar Documentos

        IMvxAsyncCommand _DescargarDocumentoCambioMovilCommand;
        public IMvxAsyncCommand DescargarDocumentoCambioMovilCommand
        {
            get
            {
                // Created on first read and cached, so every binding gets the same instance; the
                // false argument stops a second tap from starting a new run while one is still in
                // progress.
                _DescargarDocumentoCambioMovilCommand = _DescargarDocumentoCambioMovilCommand
                    ?? new MvxAsyncCommand(async () => { await ExecuteDescargarDocumentoCambioMovilCommand(); },
                        () => { return CanExecuteDescargarDocumentoCambioMovilCommand(); }, false);
                return _DescargarDocumentoCambioMovilCommand;
            }
        }
        /// <summary>
        /// Only toggles IsBusyDocumento; no document is fetched here.
        /// </summary>
        async Task ExecuteDescargarDocumentoCambioMovilCommand()
        {
            try
            {
                IsBusyDocumento = true;
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        bool CanExecuteDescargarDocumentoCambioMovilCommand()
        {
            return true;
        }
        #endregion

        #region Cerrar
        IMvxAsyncCommand _CerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // Built the same lazy way as the document command, with overlapping runs
                // disallowed.
                _CerrarCommand = _CerrarCommand
                    ?? new MvxAsyncCommand(async () => { await ExecuteCerrarCommand(); },
                        () => { return CanExecuteCerrarCommand(); }, false);
                return _CerrarCommand;
            }
        }
        /// <summary>
        /// Closing goes forward to the personal data screen rather than back, since this screen is
        /// a non-returnable checkpoint.
        /// </summary>
        async Task ExecuteCerrarCommand()
        {
            try
            {
                // Null means MisDatosViewModel gets no navigation parameter; this command does not
                // set IsBusy, so the screen shows no busy state while navigating.
                await _navigationService.Navigate<MisDatosViewModel>(null);
            }
            catch (Exception exception)
            {
                // A navigation failure keeps the user on this summary, since navigateBack is
                // false.
                await HandleTalvotixError(exception, navigateBack: false);
            }
        }
        bool CanExecuteCerrarCommand()
        {
            return true;
        }
        #endregion
    }
}
