/*
 * Drives the side-menu entry to the same welcome step. Initialization logs an onboarding audit
 * event, marks on App.Usuario that this welcome was shown, builds a local Flat with origin "menu
 * lateral" and records an analytics state from it. The yes command branches on whether the profile
 * already has a contract: without one it confirms and opens the client-data form, and with one it
 * goes straight to the existing-user screen, passing the same Flat either way. The no and cancel
 * commands both close the wizard. When the profile's banner counter is positive, no resets it and
 * cancel decrements it, then the profile configuration is saved.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;

using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Declares no members; the view model below is typed on BaseViewModelArgs rather than on this
    /// class.
    /// </summary>
    public class AltaTalvotixDirectoWelcomeViewModelArgs : BaseViewModelArgs
    {
    }

    public class AltaTalvotixDirectoWelcomeViewModel : BaseWizardViewModel<BaseViewModelArgs>
    {
        private readonly IUserManager _userManager;
        /// <summary>
        /// Created in Initialize and then reused by analytics and by both navigation branches. It
        /// stays null until Initialize runs.
        /// </summary>
        private PropiedadesFlat _flat;
        public AltaTalvotixDirectoWelcomeViewModel()
        {
            _userManager = Mvx.IoCProvider.Resolve<IUserManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Mvx.IoCProvider.Resolve<JaltatixManagers.IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.AltaIbdPantallaMenuLateralConfirmarContinuar).LogExceptions();
                // The flag is set before the Flat is built, so it is already recorded if a later
                // step throws.
                App.Usuario.AltaIBDMostrado = true;
                var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
                deviceInfoService.GetDeviceId();
                // Only the origin is set here; TransactionId is left unassigned on this Flat.
                _flat = new PropiedadesFlat() { ProcessOrigin = "menu lateral" };
                AltaIBDInicioFlat();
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

        #region Bindings
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        MvvmCross.Commands.IMvxAsyncCommand _responderSiCommand;
        public MvvmCross.Commands.IMvxAsyncCommand ResponderSiCommand =>
           _responderSiCommand ?? (_responderSiCommand = new MvvmCross.Commands.MvxAsyncCommand(
           async () =>
           {
               await ExecuteResponderSiCommand();
           }
           ));

        private async Task ExecuteResponderSiCommand()
        {
            try
            {
                Mvx.IoCProvider.Resolve<JaltatixManagers.IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.AltaIbdbPantallaBienvenidaMenuLateralConfirmarContinuar).LogExceptions();

                // Users who already have a contract skip the confirmation dialog and go directly
                // to the existing-user screen.
                if (!App.Usuario.Perfil.Configuracion.OnboardingIbd.TieneContratoIbd)
                {
                    var respuestaDialogo = await _navigationService.ShowConfirmationDialogAsync(
                   GetLocalizedText("TenerPreparadoDescripcion"),
                   GetLocalizedText("TenerPreparadoTitulo"),
                   GetLocalizedText("Continuar"),
                   GetLocalizedText("Salir"),
                   "ic_info_nodata",
                   ConfirmationButtonStyle.Azul,
                   ConfirmationButtonStyle.Blanco,
                   cancelButtonIsVisible: false,
                   doubleButton: false,
                   mensajeIsVisible: false,
                   showedByBottomSheet: false,
                   textMensajeAligment: TextMensajeAligment.Left);

                    // Only a confirmed dialog navigates; otherwise the user stays on this screen.
                    if (respuestaDialogo)
                    {
                        var arg = new AltaTalvotixDirectoFormularioDatosClienteViewModelArgs()
                        {
                            Flat = _flat
                        };
                        await _navigationService.Navigate<AltaTalvotixDirectoFormularioDatosClienteViewModel, AltaTalvotixDirectoFormularioDatosClienteViewModelArgs>(arg);
                    }
                }
                else
                {
                    var arg = new AltaTalvotixDirectoUsuarioExistenteViewModelArgs()
                    {
                        Flat = _flat
                    };
                    await _navigationService.Navigate<AltaTalvotixDirectoUsuarioExistenteViewModel, AltaTalvotixDirectoUsuarioExistenteViewModelArgs>(arg);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        MvvmCross.Commands.IMvxAsyncCommand _responderNoCommand;
        public MvvmCross.Commands.IMvxAsyncCommand ResponderNoCommand =>
           _responderNoCommand ?? (_responderNoCommand = new MvvmCross.Commands.MvxAsyncCommand(
           async () =>
           {
               await ExecuteResponderNoCommand();
           }
           ));

        private async Task ExecuteResponderNoCommand()
        {
            try
            {
                IsBusy = true;

                // With ?., a null Perfil makes the comparison false, so nothing is saved and the
                // wizard still closes. For example, a counter of 3 is set to 0 and saved.
                if (App.Usuario.Perfil?.Configuracion.OnboardingIbd.CountShowBanner > 0)
                {
                    App.Usuario.Perfil.Configuracion.OnboardingIbd.CountShowBanner = 0;
                    await Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>().GuardarPerfilConfiguracion();
                }
                // The wizard closes whether or not the counter was changed.
                _navigationService.ChangePresentation(new Presenters.CloseWizardPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
            finally
            {
                IsBusy = false;
            }
        }


        MvvmCross.Commands.IMvxAsyncCommand _cancelarCommand;
        public MvvmCross.Commands.IMvxAsyncCommand CancelarCommand =>
          _cancelarCommand ?? (_cancelarCommand = new MvvmCross.Commands.MvxAsyncCommand(
          async () =>
          {
              await ExecuteCancelarCommand();
          },
          () =>
          {
              return CanExecuteCancelarCommand();
          }));

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Unlike the no command, cancel lowers the counter by one: 3 becomes 2 and is
                // saved. At 0 the branch is skipped, so this path never takes the counter below
                // zero.
                if (App.Usuario.Perfil?.Configuracion.OnboardingIbd.CountShowBanner > 0)
                {
                    // IsBusy is raised only when a save is needed; finally clears it on every
                    // path.
                    IsBusy = true;
                    App.Usuario.Perfil.Configuracion.OnboardingIbd.CountShowBanner--;
                    await Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>().GuardarPerfilConfiguracion();
                }
                _navigationService.ChangePresentation(new Presenters.CloseWizardPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Always returns true, so the cancel command is always enabled.
        /// </summary>
        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
        #endregion Bindings

        #region analytics
        private void AltaIBDInicioFlat()
        {
            // Same state as the public welcome screen, with a product name added and the Flat read
            // from the local field instead of the input parameter.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("talvotix directo", "alta", "bienvenida", "", "", "")
                .WithProcessType("talvotix directo")
                .WithProcessName("alta")
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithProductName("talvotix directo")
                .Build());
        }
        #endregion
    }
}
