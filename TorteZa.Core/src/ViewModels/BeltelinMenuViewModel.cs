/*
 * Builds the drawer menu for the simplified home. Initialize sets the user's full name and a fixed
 * list of five options, each with a localized label, an icon name and an action. Choosing an
 * option first asks to abandon any wizard on screen, then dismisses the drawer, then navigates by
 * the option's action. The other commands log out, switch the user to the full home on the
 * platform's main view, or close the menu, and their errors go to HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{


    /// <summary>
    /// A bindable menu entry: the view shows Nombre and the icon named by NombreIcono, and
    /// SeleccionarOpcionMenuCommand switches on TipoAccion.
    /// </summary>
    public class BeltelinMenuOpcionViewModel : ParcialBaseViewModel
    {
        private string _nombreIcono = string.Empty;
        public string NombreIcono
        {
            get { return _nombreIcono; }
            set { SetProperty(ref _nombreIcono, value); }
        }

        private string _nombre = string.Empty;
        public string Nombre
        {
            get { return _nombre; }
            set { SetProperty(ref _nombre, value); }
        }

        private BeltelinMenuTipoAccion _tipoAccion;
        public BeltelinMenuTipoAccion TipoAccion
        {
            get { return _tipoAccion; }
            set { SetProperty(ref _tipoAccion, value); }
        }

        public BeltelinMenuOpcionViewModel()
        {
        }
    }

    public class BeltelinMenuViewModel : BaseViewModel
    {
        /// <summary>
        /// Used for logout and for saving the remembered user.
        /// </summary>
        private readonly IUserManager _userManager;

        public BeltelinMenuViewModel()
        {
            _userManager = Mvx.IoCProvider.Resolve<IUserManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Without a user, Nombre stays empty, but the options are still built.
                if (App.Usuario != null)
                {
                    Nombre = App.Usuario.NombreCompleto;
                }

                var opcionInicio = new BeltelinMenuOpcionViewModel { Nombre = GetLocalizedText("Inicio"), NombreIcono = "icon_home_beltelin", TipoAccion = BeltelinMenuTipoAccion.Inicio };
                var opcionCuentas = new BeltelinMenuOpcionViewModel { Nombre = GetLocalizedText("Cuentas"), NombreIcono = "icon_account_beltelin", TipoAccion = BeltelinMenuTipoAccion.Cuentas };
                var opcionTarjetas = new BeltelinMenuOpcionViewModel { Nombre = GetLocalizedText("Tarjetas"), NombreIcono = "icon_card_beltelin", TipoAccion = BeltelinMenuTipoAccion.Tarjetas };
                var opcionCorrespondencia = new BeltelinMenuOpcionViewModel { Nombre = GetLocalizedText("Correspondencia"), NombreIcono = "icon_envelope_beltelin", TipoAccion = BeltelinMenuTipoAccion.Correspondencia };
                var opcionActividades = new BeltelinMenuOpcionViewModel { Nombre = GetLocalizedText("NuestrasActividades"), NombreIcono = "icon_calendar_beltelin", TipoAccion = BeltelinMenuTipoAccion.NuestrasActividades };

                // The list order is the display order. The list is assigned whole through the
                // setter so the view is notified; the list itself raises no change events.
                OpcionesMenu = new List<BeltelinMenuOpcionViewModel>
                {
                    opcionInicio,
                    opcionCuentas,
                    opcionTarjetas,
                    opcionCorrespondencia,
                    opcionActividades
                };
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
        }

        /// <summary>
        /// Holds the full name of App.Usuario, set once in Initialize.
        /// </summary>
        private string _nombre = string.Empty;
        public string Nombre
        {
            get { return _nombre; }
            set { SetProperty(ref _nombre, value); }
        }

        private IList<BeltelinMenuOpcionViewModel> _opcionesMenu;
        public IList<BeltelinMenuOpcionViewModel> OpcionesMenu
        {
            get { return _opcionesMenu; }
            set { SetProperty(ref _opcionesMenu, value); }
        }

        private IMvxAsyncCommand<BeltelinMenuOpcionViewModel> _seleccionarOpcionMenuCommand;
        public IMvxAsyncCommand<BeltelinMenuOpcionViewModel> SeleccionarOpcionMenuCommand => _seleccionarOpcionMenuCommand ?? (_seleccionarOpcionMenuCommand = new MvxAsyncCommand<BeltelinMenuOpcionViewModel>(async (BeltelinMenuOpcionViewModel opcion) => await ExecuteSeleccionarOpcionMenuCommand(opcion), (BeltelinMenuOpcionViewModel opcion) => CanExecuteSeleccionarOpcionMenuCommand(opcion)));
        /// <summary>
        /// The order of steps matters: a wizard on screen must be confirmed and closed before the
        /// drawer is dismissed and the next view opens. Answering no returns before any of that, so
        /// the wizard and the open drawer stay as they were.
        /// </summary>
        private async Task ExecuteSeleccionarOpcionMenuCommand(BeltelinMenuOpcionViewModel opcion)
        {
            try
            {
                var currentViewModel = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;
                if(currentViewModel != null && currentViewModel is IBaseWizardViewModel)
                {
                    var confirmacion = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("WizardCancelMessage"),
                                       GetLocalizedSharedText("WizardCancelTitle"),
                                       GetLocalizedSharedText("WizardCancelYes"),
                                       GetLocalizedSharedText("WizardCancelNo"));
                    if (!confirmacion)
                    {
                        return;
                    }
                    _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                }

                // Checked first, so the message is published only when some subscriber exists.
                if (_messenger.HasSubscriptionsFor<DismissBeltelinMenuDrawer>())
                {
                    _messenger.Publish(new DismissBeltelinMenuDrawer(this));
                }

                switch (opcion.TipoAccion)
                {
                    case BeltelinMenuTipoAccion.Cuentas:
                        await _navigationService.Navigate<BeltelinCuentasViewModel>();
                        break;
                    case BeltelinMenuTipoAccion.Tarjetas:
                        await _navigationService.Navigate<BeltelinTarjetasViewModel>();
                        break;
                    case BeltelinMenuTipoAccion.Correspondencia:
                        await _navigationService.Navigate<BeltelinBuzonCorrespondenciaViewModel>();
                        break;
                    case BeltelinMenuTipoAccion.NuestrasActividades:
                        await _navigationService.Navigate<BeltelinWebBrowserViewModel, BeltelinWebBrowserViewModelArgs>(
                            new BeltelinWebBrowserViewModelArgs
                            {
                                Title = GetLocalizedText("NuestrasActividades"),
                                Url = "https://www.foundation.example/actividades/"
                            });
                        break;
                    // Inicio, and any action value not listed above, records the home audit event
                    // and resets to the root view through BeltelinRootViewPresentationHint. The
                    // other cases navigate without recording an event here.
                    case BeltelinMenuTipoAccion.Inicio:
                    default:
                        Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.IFACILHRInicio).LogExceptions();
                        _navigationService.ChangePresentation(new BeltelinRootViewPresentationHint(true));
                        break;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// A null option disables the command, so invoking it with no selected option does nothing.
        /// </summary>
        private bool CanExecuteSeleccionarOpcionMenuCommand(BeltelinMenuOpcionViewModel opcion)
        {
            return opcion != null;
        }


        private IMvxAsyncCommand _cerrarSesionCommand;
        public IMvxAsyncCommand CerrarSesionCommand => _cerrarSesionCommand ?? (_cerrarSesionCommand = new MvxAsyncCommand(async () => await ExecuteCerrarSesionCommand()));
        /// <summary>
        /// Mirrors the main view's back-button logout, but errors go to HandleTalvotixError instead
        /// of only being traced.
        /// </summary>
        private async Task ExecuteCerrarSesionCommand()
        {
            try
            {
                bool confirmacion = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("ConfirmarSalir"), GetLocalizedSharedText("TituloSalir"), GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"));
                if (confirmacion)
                {
                    ApiSettings.CancelApiCalls();
                    await _userManager.LogOut(true);
                    _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }


        private IMvxAsyncCommand _irAVersionCompletaCommand;
        public IMvxAsyncCommand IrAVersionCompletaCommand => _irAVersionCompletaCommand ?? (_irAVersionCompletaCommand = new MvxAsyncCommand(async () => await ExecuteIrAVersionCompletaCommand()));
        /// <summary>
        /// Turns off the simplified mode for the current user. When a remembered user exists, it
        /// also saves AccesoBeltelin as false through UpdateRememberUser. The new root opens before
        /// the menu is removed: on Android it navigates to MainViewModel and then closes the
        /// current activity; elsewhere it navigates to HomeResumenViewModel and then removes this
        /// view model's type from the presentation.
        /// </summary>
        private async Task ExecuteIrAVersionCompletaCommand()
        {
            try
            {
                App.Usuario.AccesoModoIniciacion = false;
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.IFACILIniciarHomeCompleto).LogExceptions();
                if(App.RememberUser != null)
                {
                    App.RememberUser.AccesoBeltelin = false;
                    _userManager.UpdateRememberUser(App.RememberUser);
                }
                if (App.IsAndroid())
                {
                    await _navigationService.Navigate<MainViewModel>();
                    _navigationService.ChangePresentation(new CloseCurrentAndroidActivityPresentationHint());
                }
                else
                {
                    await _navigationService.Navigate<HomeResumenViewModel>();
                    _navigationService.ChangePresentation(new MvvmCross.Presenters.Hints.MvxRemovePresentationHint(this.GetType()));
                }



            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));

        /// <summary>
        /// Records the close-menu event, then closes only this view model.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.IFACILCerrarMenu).LogExceptions();
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
    }

    /// <summary>
    /// Carries only the sender. ExecuteSeleccionarOpcionMenuCommand publishes it before navigating,
    /// and only when subscribers exist.
    /// </summary>
    public class DismissBeltelinMenuDrawer : MvxMessage
    {
        public DismissBeltelinMenuDrawer(object sender) : base(sender)
        {
        }
    }

}
