/*
 * Runs the signing step that registers a new contact email, using the Email and EsPrincipal values
 * passed in from the previous screen. Initialize calls InicializarOperacion, which asks the user
 * manager to start the registration, wraps the result in a FirmaIdentidadViewModel and hands it
 * this view model's FirmarCommand. Running that command signs through Firma. A non-null result
 * completes the registration, deletes private data and navigates to a confirmation screen that
 * leads back to MisDatosViewModel. FirmarCommand cannot run until Firma has been set, and two
 * separate toggles flip the visibility of the signing key and the SMS key.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MisDatosNuevoEmailFirmarViewModel : BaseReturnableWizardViewModel<MisDatosNuevoEmailFirmarViewModelArgs>
    {
        #region Private fields
        /// <summary>
        /// Resolved once in the constructor and used both to start the registration and to finish
        /// it after a successful signature.
        /// </summary>
        private readonly IUsuarioManager _usuarioManager;

        /// <summary>
        /// Stays null until InicializarOperacion succeeds, and CanExecuteFirmarCommand returns
        /// false while it is null.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        protected override bool IsNonReturnableCheckpoint => false;

        #endregion

        #region Constructor
        public MisDatosNuevoEmailFirmarViewModel() : base()
        {
            _usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// A failure while starting the operation goes to HandleTalvotixError with true, unlike
        /// failures when signing, which pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Public properties

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        public IMvxAsyncCommand FirmarCommand
        {
            // Built on first access and then reused, so the instance given to Firma in
            // InicializarOperacion is the same one the view binds to.
            get { return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand)); }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                // A null result skips both finishing and navigation, and the finally block still
                // clears IsBusy.
                if (operacionFirmaFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);
                IUsuarioManager _usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                // The callback finishes the registration with the OperacionFirmaFinalizar carried
                // by the exception rather than with a Firmar result, and the screen Title is
                // passed along with it.
                await Firma.OnFinalizarFirmarError(async () => await _usuarioManager.FinalizarAltaEmail(fex.OperacionFirmaFinalizar), Title);
            }
            catch (Exception ex)
            {
                // Any other exception, including one thrown by OnFinalizarFirmarOk, is reported
                // with false, unlike start-up failures in Initialize.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        #endregion

        #region Operacion

        public async Task InicializarOperacion()
        {
            // If IniciarAltaEmail throws, GetInstance is never reached and Firma keeps its
            // previous value, which is null on the first run.
            Firma = FirmaIdentidadViewModel.GetInstance(
                await _usuarioManager.IniciarAltaEmail(InputParameter.Email, InputParameter.EsPrincipal),
                GetLocalizedText("Confirmar"),
                GetLocalizedText("Firmar")
            );
            // This is assigned before InicializarFirma runs, so the new Firma already holds this
            // view model's command.
            Firma.FirmarCommand = FirmarCommand;
            await Firma.InicializarFirma();
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            // This is awaited first, so a failure here skips deleting private data and navigating,
            // and the exception propagates to ExecuteFirmarCommand's general catch.
            await _usuarioManager.FinalizarAltaEmail(operacionFirmaFinalizar);
            Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
            ConfirmationViewModelArg arg = new ConfirmationViewModelArg()
            {
                PageTitle = GetLocalizedText("Confirmacion"),
                Title = GetLocalizedText("TodoOK"),
                Message = GetLocalizedText("EmailContactoAñadido"),
                ButtonText = GetLocalizedText("VolverAPerfil"),
                DestinationViewModelTypeName = typeof(MisDatosViewModel).FullName
            };
            await _navigationService.Navigate<ConfirmationViewModel, ConfirmationViewModelArg>(arg);
        }
        #endregion

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each run flips the flag, so two runs in a row restore the original visibility, which
            // starts out hidden (false).
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
            }
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            // This works the same way as the signing-key toggle but is independent of it, so both
            // keys can be visible at the same time.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }
    }
}
