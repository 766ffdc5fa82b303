/*
 * Last step of the finances onboarding wizard: shows the terms, requires acceptance, then saves
 * what the earlier steps chose. Initialize loads the terms HTML from the config manager, and the
 * accept button stays disabled until CondicionesAceptadas is true. On accept, the code saves the
 * periodicity and the modified accounts and cards from the wizard arguments. It then publishes a
 * menu-recalculation message, registers an audit event and navigates to the onboarding
 * confirmation screen. Cancel and the Android back button both show a confirmation dialog and
 * close the wizard only if the user confirms.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Messages;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MisFinanzasCondicionesUsoViewModel : BaseWizardViewModel<MisFinanzasCondicionesUsoViewModelArgs>
    {
        private readonly IUserManager _userManager;
        private readonly IEventoManager _eventoManager;
        private readonly IPFMFinanzasManager _finanzasManager;

        public MisFinanzasCondicionesUsoViewModel(
            IUserManager userManager,
            IPFMFinanzasManager finanzasManager,
            IEventoManager eventoManager)
        {
            _userManager = userManager;
            _finanzasManager = finanzasManager;
            _eventoManager = eventoManager;
        }

        public override void Prepare(MisFinanzasCondicionesUsoViewModelArgs args)
        {
            base.Prepare(args);
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                // The config manager is resolved from the IoC container on each call rather than
                // injected. If loading fails, the error is handled and CondicionesHtml keeps its
                // initial empty string.
                Title = GetLocalizedText(nameof(Title));
                var configManager = Mvx.IoCProvider.Resolve<IConfigManager>();
                CondicionesHtml = await configManager.GetTerminosFinanzas();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool _condicionesAceptadas;

        /// <summary>
        /// The setter always raises AceptarCommand's can-execute change after storing the value, so
        /// the accept button follows the checkbox state.
        /// </summary>
        public bool CondicionesAceptadas
        {
            get => _condicionesAceptadas;
            set
            {
                SetProperty(ref _condicionesAceptadas, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxCommand _aceptarCondicionesCommand;
        public IMvxCommand AceptarCondicionesCommand => _aceptarCondicionesCommand ?? (_aceptarCondicionesCommand = new MvxCommand(ExecuteAceptarCondicionesCommand));

        private void ExecuteAceptarCondicionesCommand()
        {
            // Each execution flips the flag, so the same command checks and unchecks the box.
            CondicionesAceptadas = !CondicionesAceptadas;
        }


        // HTML te términos y contidiciones
        private string _condicionesHtml = "";
        public string CondicionesHtml
        {
            get => _condicionesHtml;
            set => SetProperty(ref _condicionesHtml, value);
        }

        #region BOTON Aceptar
        private IMvxCommand _comandAceptar;

        /// <summary>
        /// MvxCommand runs the async lambda without the caller awaiting it, so every failure must
        /// be caught inside ExecuteAceptarCommand. Can-execute is just CondicionesAceptadas.
        /// </summary>
        public IMvxCommand AceptarCommand => _comandAceptar ??= new MvxCommand(async () => await ExecuteAceptarCommand(), CanExecuteAceptarCommand);

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;

                // Saving comes first: if it throws, the catch shows the error and no menu message,
                // audit event or navigation happens.
                await GuardarConfiguracion();

                Mvx.IoCProvider.Resolve<IMvxMessenger>().Publish(new FireRecalculateMenuMessage(this));

                // The audit task is not awaited, so navigation does not wait for it; its result
                // only goes through LogExceptions.
                _eventoManager.RegistrarEvento(EventoAuditoriaEnum.BM_CLK_BTN_FIN_CONTINUAR_SELECCIONAR_PRODUCTOS).LogExceptions();
                await _navigationService.Navigate<MisFinanzasConfirmacionOnboardingViewModel>();

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task GuardarConfiguracion()
        {
            var _perfilUsuarioManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();
            // Both values come from the arguments handed over by the previous step, with true
            // passed as the second argument. If this call throws, the product save below is
            // skipped.
            await _perfilUsuarioManager.GuardarOnboardingFinanzas(InputParameter.PeriodicidadFinanzas, true);
            await _finanzasManager.SetPFMProductos(InputParameter.CuentasModificadas, InputParameter.TarjetasModificadas);
        }

        private bool CanExecuteAceptarCommand()
        {
            return CondicionesAceptadas;
        }
        #endregion

        #region Boton cancelar
        private IMvxCommand _cancelarCommand;
        public IMvxCommand CancelarCommand => _cancelarCommand ?? (_cancelarCommand = new MvxCommand(async () => await ExecuteCancelarCommand()));

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Cancel and back share RequestBackNavigation, but only the cancel path catches
                // errors here.
                await RequestBackNavigation();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }


        // Gestión del botón back de Android

        public override async Task OnBackNavigation()
        {
            await RequestBackNavigation();
        }

        private async Task RequestBackNavigation()
        {
            // The wizard closes only when the dialog returns true; answering no leaves the user on
            // this step.
            if (await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
            {
                _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
        }
        #endregion


    }
}
