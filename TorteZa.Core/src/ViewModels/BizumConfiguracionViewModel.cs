/*
 * Builds the instant-payment settings screen and routes each of its entries to a sub-screen, an
 * embedded web page or a wallet app. Initialize sets the titles and, for family-login users only,
 * loads a total limit that decides whether the family-limits entry is shown. It holds IsBusy for
 * the whole load. The total is kept in a private field, and TusLimitesCommand later passes it to
 * the family-limits screen. The merchant-payment label and the merchant-payment command test the
 * same profile flag, so the text and the destination screen agree. Each command property builds
 * its command on first read and reuses it, and every can-execute check returns true, so no entry
 * is ever disabled.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia;
using TorteZa.Core.ViewModels.Bizum.GestionSuscripcionCobrosDirectos;
using Duende.IdentityModel.OidcClient;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Settings hub for the instant-payment service. Each command opens a sub-screen or a wallet
    /// app, and any failure is passed to HandleTalvotixError instead of escaping the command.
    /// </summary>
    public class BizumConfiguracionViewModel : BaseViewModel<BizumConfiguracionViewModelArgs>
    {
        public BizumConfiguracionViewModel()
        {

        }

        /// <summary>
        /// Runs the base initialization before reading the user, then fills the screen. Any failure
        /// in the body goes to HandleTalvotixError, and the finally block clears IsBusy whether or
        /// not the load succeeded.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Only family-login users fetch limits. For any other login type
                // totalLimiteFamilia stays null and TusLimitesVisible keeps its default of false.
                if(App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Familias)
                {
                    // This call is awaited, so IsBusy stays set until the limits arrive and any
                    // exception it throws is caught by the catch below.
                    await LoadLimitesUsuarioFamilia();
                }

                // The same TieneC2Er flag picks the destination in
                // ExecuteGestionarPagoComerciosBizumCommand. When it is true the label shows the
                // manage text and the command opens the key-management screen; when it is false
                // the label shows the activate text and the command opens the welcome screen. If
                // the limits call throws, this line is skipped and the title stays null.
                GestionarPagoComerciosBizumTitle = App.Usuario.PerfilBizum.TieneC2Er ? GetLocalizedText("GestionarPagoComerciosBizum") : GetLocalizedText("ActivarPagoComerciosBizum");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Null until a family user's limits come back with a positive total. TusLimitesCommand
        /// passes it on as it is, null included.
        /// </summary>
        private AmountViewModel totalLimiteFamilia;
        /// <summary>
        /// Resolves the manager from the IoC container on each call and asks for limits by the
        /// logged-in user's code. It changes state only when the answer is usable.
        /// </summary>
        private async Task LoadLimitesUsuarioFamilia()
        {
            IContratosFamiliaBizumManager manager = Mvx.IoCProvider.Resolve<IContratosFamiliaBizumManager>();
            var result = await manager.ObtenerLimitesBizumByLogin(new ObtenerLimitesBizumByLoginRequest() { UserLogin = App.Usuario.CodigoUsuario });
            // A null, rejected or non-positive result leaves both fields untouched. For example,
            // TotalLimite 0 sets nothing, while 500 goes on to set the amount.
            if (result != null && !result.Rejected && result.TotalLimite > 0)
            {
                // A positive limit alone does not show the entry, because the profile must also
                // exist and report activation. When either check fails, TusLimitesVisible is set
                // to false.
                TusLimitesVisible = App.Usuario.PerfilBizum is not null && App.Usuario.PerfilBizum.IsBizumActivado();
                // The total is converted to double for AmountViewModel and tagged with the euro
                // sign, so 500 becomes 500.0 with "€".
                totalLimiteFamilia = new AmountViewModel(Convert.ToDouble(result.TotalLimite), "€");
            }
        }

        #region Commands
        private IMvxCommand _GestionarPerfilBizumCommand;
        public IMvxCommand GestionarPerfilBizumCommand
        {
            get
            {
                // The ?? creates the command on the first read and returns that same instance
                // afterwards, so every binding sees one command. MvxCommand takes an Action, so
                // the async lambda is started without being awaited, and the try/catch inside the
                // execute method is what keeps its errors from escaping.
                return _GestionarPerfilBizumCommand ??
                    (_GestionarPerfilBizumCommand = new MvxCommand(async () => { await GestionarPerfilBizumExecute(); }, () => { return CanGestionarPerfilBizumExecute(); }));
            }
        }

        /// <summary>
        /// This and the other commands pass false to HandleTalvotixError, while Initialize passes
        /// true. A failed tap is handled differently from a failed screen load.
        /// </summary>
        private async Task GestionarPerfilBizumExecute()
        {
            try
            {
                await _navigationService.Navigate<BizumGestionarPerfilViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }

        }

        /// <summary>
        /// Always returns true, so this entry is never disabled, and each of the other Can methods
        /// in this class does the same.
        /// </summary>
        private bool CanGestionarPerfilBizumExecute()
        {
            return true;
        }

        private IMvxCommand _BajaBizumCommand;
        public IMvxCommand BajaBizumCommand
        {
            get
            {
                return _BajaBizumCommand ??
                    (_BajaBizumCommand = new MvxCommand(async () => { await BajaBizumExecute(); }, () => { return CanBajaBizumExecute(); }));
            }
        }

        private async Task BajaBizumExecute()
        {
            try
            {
                await _navigationService.Navigate<BizumBajaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanBajaBizumExecute()
        {
            return true;
        }

        /// <summary>
        /// MvxAsyncCommand awaits the execute method, unlike the MvxCommand used by the first two
        /// commands.
        /// </summary>
        private IMvxAsyncCommand _gestionarPagoComerciosBizumCommand;
        public IMvxAsyncCommand GestionarPagoComerciosBizumCommand =>
            _gestionarPagoComerciosBizumCommand ??
            (_gestionarPagoComerciosBizumCommand = new MvxAsyncCommand(async () => { await ExecuteGestionarPagoComerciosBizumCommand(); }, () => { return CanExecuteGestionarPagoComerciosBizumCommand(); }));
        private async Task ExecuteGestionarPagoComerciosBizumCommand()
        {
            try
            {
                // Users who already have the merchant key go to key management, and all others go
                // to the activation welcome screen.
                if (App.Usuario.PerfilBizum.TieneC2Er)
                {
                    await _navigationService.Navigate<BizumGestionarClaveBizumViewModel>();
                    // Without this return, a user who already has the key would also be sent on to
                    // the welcome screen.
                    return;
                }
                await _navigationService.Navigate<BizumAltaClaveBizumWelcomeViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteGestionarPagoComerciosBizumCommand()
        {
            return true;
        }

        private string _gestionarPagoComerciosBizumTitle;
        public string GestionarPagoComerciosBizumTitle
        {
            get { return _gestionarPagoComerciosBizumTitle; }
            // SetProperty raises change notification only when the value differs, which lets the
            // view pick up the title that Initialize assigns.
            set { SetProperty(ref _gestionarPagoComerciosBizumTitle, value); }
        }

        private IMvxAsyncCommand _consultarLimitesCommand;
        public IMvxAsyncCommand ConsultarLimitesBizumCommand =>
            _consultarLimitesCommand ??
            (_consultarLimitesCommand = new MvxAsyncCommand(async () => { await ExecuteConsultarLimitesBizumCommand(); }, () => { return CanExecuteConsultarLimitesBizumCommand(); }));
        private async Task ExecuteConsultarLimitesBizumCommand()
        {
            try
            {
                // Opens an embedded web view with a localized title and a fixed address instead of
                // a native screen.
                await _navigationService.Navigate<EmbedWebViewModel, EmbedWebViewModelArgs>(new EmbedWebViewModelArgs()
                {
                    Title = GetLocalizedText("LimitesBizum"),
                    Url = "https://www.bank.example/l1m1tes-b1zum/"
                });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteConsultarLimitesBizumCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _tusLimitesCommand;
        public IMvxAsyncCommand TusLimitesCommand =>
            _tusLimitesCommand ??
            (_tusLimitesCommand = new MvxAsyncCommand(async () => { await ExecuteTusLimitesCommand(); }, () => { return CanExecuteTusLimitesCommand(); }));
        private async Task ExecuteTusLimitesCommand()
        {
            try
            {
                // Hands over the family total from Initialize. If limits were never loaded or were
                // not positive, the argument carries null.
                await _navigationService.Navigate<BizumLimitesFamiliaViewModel, BizumLimitesFamiliaViewModelArgs>(new BizumLimitesFamiliaViewModelArgs()
                {
                    TotalLimiteFamilia = totalLimiteFamilia
                });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteTusLimitesCommand()
        {
            return true;
        }

        private bool _TusLimitesVisible;
        public bool TusLimitesVisible
        {
            get { return _TusLimitesVisible; }
            // Starts false, and within this class only LoadLimitesUsuarioFamilia sets it.
            set { SetProperty(ref _TusLimitesVisible, value); }
        }

        private IMvxAsyncCommand _SuscripcionesCobrosDirectosCommand;
        public IMvxAsyncCommand SuscripcionesCobrosDirectosCommand =>
            _SuscripcionesCobrosDirectosCommand ??
            (_SuscripcionesCobrosDirectosCommand = new MvxAsyncCommand(async () => { await ExecuteSuscripcionesCobrosDirectosCommand(); }, () => { return CanExecuteSuscripcionesCobrosDirectosCommand(); }));
        private async Task ExecuteSuscripcionesCobrosDirectosCommand()
        {
            try
            {
                await _navigationService.Navigate<GestionSuscripcionPagoViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteSuscripcionesCobrosDirectosCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _MisDatosCommand;
        public IMvxAsyncCommand MisDatosCommand =>
            _MisDatosCommand ??
            (_MisDatosCommand = new MvxAsyncCommand(async () => { await ExecuteMisDatosCommand(); }, () => { return CanExecuteMisDatosCommand(); }));
        private async Task ExecuteMisDatosCommand()
        {
            try
            {
                await _navigationService.Navigate<BizumMisDatosViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteMisDatosCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _PermisosConexionComerciosCommand;
        public IMvxAsyncCommand PermisosConexionComerciosCommand =>
            _PermisosConexionComerciosCommand ??
            (_PermisosConexionComerciosCommand = new MvxAsyncCommand(async () => { await ExecutePermisosConexionComerciosCommand(); }, () => { return CanExecutePermisosConexionComerciosCommand(); }));
        private async Task ExecutePermisosConexionComerciosCommand()
        {
            try
            {
                await _navigationService.Navigate<BizumIDComerciosBizumViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecutePermisosConexionComerciosCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _abrirGooglePayCommand;
        public IMvxAsyncCommand AbrirGooglePayCommand =>
           _abrirGooglePayCommand ??
           (_abrirGooglePayCommand = new MvxAsyncCommand(async () => { await ExecuteAbrirGooglePayCommand(); }, () => { return CanExecuteAbrirGooglePayCommand(); }));

        private async Task ExecuteAbrirGooglePayCommand()
        {
            try
            {
                // The service is resolved on every tap, and opening the wallet app is left
                // entirely to it. Any exception it throws is reported here.
                await Mvx.IoCProvider.Resolve<IProveedoresPagoExternosService>().AbrirGooglePay();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteAbrirGooglePayCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _abrirSamsungPayCommand;
        public IMvxAsyncCommand AbrirSamsungPayCommand =>
           _abrirSamsungPayCommand ??
           (_abrirSamsungPayCommand = new MvxAsyncCommand(async () => { await ExecuteAbrirSamsungPayCommand(); }, () => { return CanExecuteAbrirSamsungPayCommand(); }));
        
        private async Task ExecuteAbrirSamsungPayCommand()
        {
            try
            {
                // Same pattern as the Google wallet command, but calls the Samsung method on the
                // service.
                await Mvx.IoCProvider.Resolve<IProveedoresPagoExternosService>().AbrirSamsungPay();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteAbrirSamsungPayCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _abrirApplePayCommand;
        public IMvxAsyncCommand AbrirApplePayCommand =>
          _abrirApplePayCommand ??
          (_abrirApplePayCommand = new MvxAsyncCommand(async () => { await ExecuteAbrirApplePayCommand(); }, () => { return CanExecuteAbrirApplePayCommand(); }));
        
        private async Task ExecuteAbrirApplePayCommand()
        {
            try
            {
                // Same pattern again, calling the Apple method on the service.
                await Mvx.IoCProvider.Resolve<IProveedoresPagoExternosService>().AbrirApplePay();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteAbrirApplePayCommand()
        {
            return true;
        }



        #endregion Commands
    }
}
