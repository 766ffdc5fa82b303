/*
 * Settings screen that turns the personal finance feature ("Mis Finanzas") on or off, shows or
 * hides it, and shows its terms. Its state lives in App.Usuario.Perfil.Configuracion.Pfm.Finanzas:
 * Initialize copies Visible and Activado into bindable properties, and the commands change the
 * profile and save it through IPerfilUsuarioManager. Switching it off runs a notice and a
 * confirmation, then updates the profile, the menu and the audit log, and returns to the root
 * view. Switching it on only needs a PFM login and then opens the welcome screen.
 * ConfigurarVisibilidadOpciones derives the labels and the visibility of the other options from
 * Activado, so it must run after Activado changes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    public class ConfiguracionGeneralMisFinanzasViewModel
        : BaseViewModel
    {
        private readonly IUserManager _userManager;
        private readonly IFileService _fileService;
        private readonly IEventoManager _eventoManager;
        private readonly IPFMManager _pfmManager;

        public ConfiguracionGeneralMisFinanzasViewModel(IUserManager userManager, IFileService fileService, IEventoManager eventoManager, IPFMManager pfmManager)
        {
            _userManager = userManager;
            _fileService = fileService;
            _eventoManager = eventoManager;
            _pfmManager = pfmManager;
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Read straight from the in-memory profile, with no server call, so any missing
                // part of that chain throws and goes to HandleTalvotixError.
                VerMisFinanzas = App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Visible;
                Activado = App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Activado;
                ConfigurarVisibilidadOpciones();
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

        #region Propiedades

        private bool _activado;
        public bool Activado
        {
            get => _activado;
            // Private setter: the toggle's own change goes through CambiarActivadoCommand, and the
            // property is only written after a confirmed deactivation.
            private set => SetProperty(ref _activado, value);
        }

        private string _activadoLabel;
        public string ActivadoLabel
        {
            get => _activadoLabel;
            set => SetProperty(ref _activadoLabel, value);
        }

        private string _activadoDescripcion;
        public string ActivadoDescripcion
        {
            get => _activadoDescripcion;
            set => SetProperty(ref _activadoDescripcion, value);
        }

        #endregion

        #region Commands

        private IMvxCommand _cambiarActivadoCommand;

        public IMvxCommand CambiarActivadoCommand
        {
            get
            {
                return _cambiarActivadoCommand ?? (_cambiarActivadoCommand = new MvxCommand(
                               async () => { await ExecuteCambiarActivadoCommand(); },
                               () => { return CanExecuteCambiarActivadoCommand(); }));
            }
        }

        /// <summary>
        /// Branches on the current Activado, so a tap on an active toggle means "deactivate" and a
        /// tap on an inactive one means "activate".
        /// </summary>
        private async Task ExecuteCambiarActivadoCommand()
        {
            try
            {
                IsBusy = true;

                if (Activado)
                {
                    var dialogMessage = GetLocalizedText("AvisoDesactivacionNotificaciones");
                    await _navigationService.ShowAlertDialogAsync(dialogMessage, "Aviso", GetLocalizedSharedText("Aceptar"));

                    // The notice is shown before the confirmation dialog, whatever the user
                    // answers there.
                    await DesactivarMisFinanzas();
                    // Runs after DesactivarMisFinanzas returns, whether or not the user confirmed.
                    await RequestNavigateToHomePrivada();
                }
                else
                {
                    await ActivarMisFinanzas();
                }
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

        /// <summary>
        /// Resets navigation to the root view without animation.
        /// </summary>
        private async Task RequestNavigateToHomePrivada()
        {
            if (App.IsiOS())
            {
                _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            else
            {
                _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
        }

        private bool CanExecuteCambiarActivadoCommand()
        {
            return true;
        }

        #region VerMisFinanzas

        private bool _verMisFinanzas;
        public bool VerMisFinanzas
        {
            get => _verMisFinanzas;
            private set => SetProperty(ref _verMisFinanzas, value);
        }

        private bool _verMisFinanzasVisible;
        public bool VerMisFinanzasVisible
        {
            get => _verMisFinanzasVisible;

            private set => SetProperty(ref _verMisFinanzasVisible, value);
        }

        private IMvxCommand _cambiarVerMisFinanzasCommand;

        public IMvxCommand CambiarVerMisFinanzasCommand
        {
            get
            {
                return _cambiarVerMisFinanzasCommand ?? (_cambiarVerMisFinanzasCommand = new MvxCommand(
                               async () => { await ExecuteCambiarVerMisFinanzasCommand(); },
                               () => { return CanExecuteCambiarVerMisFinanzasCommand(); }));
            }
        }

        /// <summary>
        /// Flips Visible in the profile first, mirrors it into VerMisFinanzas and then saves the
        /// whole profile configuration. If the save throws, the in-memory flag is already flipped.
        /// </summary>
        private async Task ExecuteCambiarVerMisFinanzasCommand()
        {
            try
            {
                IsBusy = true;

                App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Visible = !App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Visible;
                VerMisFinanzas = App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Visible;

                var perfilManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();
                await perfilManager.GuardarPerfilConfiguracion();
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

        /// <summary>
        /// Hiding or showing the feature is allowed only while it is enabled and no other operation
        /// has set IsBusy.
        /// </summary>
        private bool CanExecuteCambiarVerMisFinanzasCommand()
        {
            return !IsBusy && Activado;
        }

        #endregion

        #region TerminosCondiciones

        private bool _verTerminosVisible;
        public bool VerTerminosVisible
        {
            get => _verTerminosVisible;

            set => SetProperty(ref _verTerminosVisible, value);
        }

        private IMvxCommand _verTerminosCommand;

        public IMvxCommand VerTerminosCommand
        {
            get
            {
                return _verTerminosCommand ?? (_verTerminosCommand = new MvxCommand(
                               async () => { await ExecuteVerTerminosCommand(); },
                               () => { return CanExecuteVerTerminosCommand(); }));
            }
        }

        /// <summary>
        /// Downloads the terms HTML, writes it to a local file with a fixed name, and opens the
        /// embedded web view with that file name as its Url. Each call overwrites the previous
        /// file.
        /// </summary>
        private async Task ExecuteVerTerminosCommand()
        {
            try
            {
                IsBusy = true;
                var html = await ObtenerUltimaVersionTerminos();
                var nombreArchivoTexto = "PFM_Terminos_Last.html";

                _fileService.WriteTextFile(nombreArchivoTexto, html);

                // Hack para iOS (quita titulo (en negrita) de nueva pantalla de menus)
                if (App.IsiOS())
                {
                    this.Title = string.Empty;
                }

                EmbedWebViewModelArgs args = new EmbedWebViewModelArgs()
                {
                    Title = GetLocalizedText("VerTerminosYCondicionesDetalle"),
                    Url = nombreArchivoTexto,
                };

                await _navigationService.Navigate<EmbedWebViewModel, EmbedWebViewModelArgs>(args);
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

        /// <summary>
        /// VerTerminosVisible follows Activado, so the terms can be opened only while the feature
        /// is enabled.
        /// </summary>
        private bool CanExecuteVerTerminosCommand()
        {
            return VerTerminosVisible;
        }

        private async Task<string> ObtenerUltimaVersionTerminos()
        {
            var configManager = Mvx.IoCProvider.Resolve<IConfigManager>();
            return await configManager.GetTerminosFinanzas();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Logs in to PFM only when the user is not logged in yet. A login exception is reported
        /// and PfmInfo is cleared, and the PfmLogado check that follows decides whether to
        /// continue.
        /// </summary>
        private async Task ActivarMisFinanzas()
        {
            if (!App.Usuario.PfmLogado)
            {
                try
                {
                    await _pfmManager.LogInPfm();
                }
                catch (Exception ex)
                {
                    App.Usuario.PfmInfo = null;
                    ex.ReportException();
                }

                if (!App.Usuario.PfmLogado)
                {
                    await _navigationService.ShowAlertDialogAsync(
                        GetLocalizedSharedText("ErrorServicioNoDisponible"),
                        GetLocalizedSharedText("ErrorTitle"));

                    // Activado has not changed, but the notification makes the bound toggle read
                    // it again and return to its previous position.
                    RaisePropertyChanged(() => Activado);
                    return;
                }
            }

            // Activado and the profile are not changed here; the welcome screen is opened instead.
            await _navigationService.Navigate<MisFinanzasBienvenidoViewModel>();
        }

        /// <summary>
        /// On confirmation, clears both Activado and Visible in the profile and saves it. It then
        /// asks the menu to recalculate, records the audit event without awaiting it, and refreshes
        /// the local state. If the user declines, the toggle is only told to reread the unchanged
        /// Activado.
        /// </summary>
        private async Task DesactivarMisFinanzas()
        {
            if (await _navigationService.ShowConfirmationCustomDialogAsync(
                          GetLocalizedText("DesactivarMisFinanzasPregunta"),
                          GetLocalizedText("DesactivarMisFinanzas"),
                          GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"),
                          false, false))
            {
                App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Activado = false;
                App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Visible = false;
                var perfilManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();
                await perfilManager.GuardarPerfilConfiguracion();

                _messenger.Publish(new FireRecalculateMenuMessage(this));

                // Not awaited; LogExceptions handles its failures so they don't reach this
                // method's caller.
                _eventoManager.RegistrarEvento(EventoAuditoriaEnum.ModificarMisFinanzas).LogExceptions();
                Activado = false;
                ConfigurarVisibilidadOpciones();
            }
            else
            {
                RaisePropertyChanged(() => Activado);
            }
        }
        /// <summary>
        /// Label and description show the action the toggle would perform: with Activado true they
        /// offer deactivation, otherwise activation. The visibility and terms options appear only
        /// when Activado is true.
        /// </summary>
        private void ConfigurarVisibilidadOpciones()
        {
            ActivadoLabel = Activado ? GetLocalizedText("DesactivarMisFinanzas") : GetLocalizedText("ActivarMisFinanzas");
            ActivadoDescripcion = Activado ? GetLocalizedText("DesactivarMisFinanzasDetalle") : GetLocalizedText("ActivarMisFinanzasDetalle");
            VerMisFinanzasVisible = Activado;
            VerTerminosVisible = Activado;
        }

        #endregion

        #endregion

        /// <summary>
        /// Builds the Adobe Analytics data layer with fixed section labels for the finances
        /// settings screen.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()

        {

            var dataLayer = new AdobeAnalyticsService.DataLayerBuilder()

                .WithSubsections("mis finanzas", "pantalla principal", "ajustes", "", "", "")

                .Build();



            return dataLayer;

        }

    }
}
