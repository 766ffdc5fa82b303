/*
 * Shows the particular conditions of use that a user must accept on first access, lets them open
 * the conditions PDF, and records acceptance before moving them on. Initialize fills the labels
 * through RellenarDatos from App.Usuario and the conditions manager. VerDocumentoCommandExecute
 * marks the terms as read and opens the PDF by platform; on Android this goes through a permission
 * check and the pendingUrlFile field into OnWritePermissionGranted. AceptarCommand is enabled only
 * while IsTerminosAceptados is true. After the user manager records acceptance, it routes to
 * contract selection or the main screen depending on the contract count and the platform.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Linq;
using MvvmCross;
using MvvmCross.Presenters.Hints;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers.Usuario;

namespace TorteZa.Core.ViewModels
{
    public class AceptarCondicionesPrimerAccesoViewModelArgs : BaseViewModelArgs
    {
        public bool PrimeraVezAceptacion { get; set; }
    }
    public class AceptarCondicionesPrimerAccesoViewModel : BaseViewModel<AceptarCondicionesPrimerAccesoViewModelArgs>
    {
        private readonly IUserManager _userManager;
        private readonly ICondicionesUsoParticularesManager _condicionesUsoParticularesManager;

        private bool esEmpresa;
        private string condicionesLabel;
        private string usuarioLabel;
        private string condicionesTxt;
        private string condicionesPdfUrlSpain;
        private MvxAsyncCommand _verDocumentoCommand;
        private bool _IsTerminosLeidos;
        private bool _IsTerminosAceptados;
        /// <summary>
        /// Holds the PDF URL between VerDocumentoCommandExecute and OnWritePermissionGranted, and
        /// is only set on Android.
        /// </summary>
        private string pendingUrlFile;
        private IMvxCommand _aceptarCommand;

        public AceptarCondicionesPrimerAccesoViewModel(
            IUserManager userManager,
            ICondicionesUsoParticularesManager condicionesUsoParticularesManager
            )
        {
            _userManager = userManager;
            _condicionesUsoParticularesManager = condicionesUsoParticularesManager;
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
                Title = GetLocalizedText(nameof(Title));
                IsBusy = true;

                await RellenarDatos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task RellenarDatos()
        {
            // True only for business (Negocio) logins; CondicionesLabel below branches on the same
            // check.
            EsEmpresa = App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Negocio;

            Contrato valorContrato = null;
            // ContratoEnCurso holds a contract Valor. When a contract with that Valor exists, its
            // Codigo is shown. Otherwise the raw ContratoEnCurso is used, for example when the
            // list is null or empty or nothing matches.
            if (App.Usuario.Contratos != null && App.Usuario.Contratos.Any())
            {
                valorContrato = App.Usuario.Contratos.FirstOrDefault(c => c.Valor == App.Usuario.ContratoEnCurso);
            }
            string contratostr = valorContrato != null ? valorContrato.Codigo : App.Usuario.ContratoEnCurso;

            var condiciones = await _condicionesUsoParticularesManager.ObtenerContratosCondiciones();

            // Builds two lines: the localized "Contrato" text followed by the contract code, then
            // the NIF label, the NIF, two spaces and the full name. No separator is added between
            // a label and its value, so any spacing has to come from the resource text.
            UsuarioLabel = GetLocalizedText("Contrato") + contratostr + "\n" + GetLocalizedText("Nif") + App.Usuario.NIF + "  " + App.Usuario.NombreCompleto;

            // A null result from ObtenerContratosCondiciones throws here and lands in Initialize's
            // catch, leaving UsuarioLabel and EsEmpresa already set.
            CondicionesTxt = condiciones.Texto;
            CondicionesPdfUrlSpain = condiciones.UrlPdfCondiciones;
            CondicionesLabel = App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Negocio ?
                GetLocalizedText("CondicionesUsoNegocios")
                : GetLocalizedText("CondicionesUsoDni");
        }

        /// <summary>
        /// Returns the user's answer to a yes/no exit confirmation. The title and buttons use
        /// shared texts and the message uses this screen's text.
        /// </summary>
        public async Task<bool> GetGoBackConfirmAsync()
        {
            var titulo = GetLocalizedSharedText("TituloSalir");
            var mensaje = GetLocalizedText("SalirMensajeAlerta");

            return await _navigationService.ShowConfirmationCustomDialogAsync(mensaje, titulo, GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"), isInformationDialog: false);
        }

        public bool EsEmpresa
        {
            get => esEmpresa;
            set => SetProperty(ref esEmpresa, value);
        }

        public string CondicionesLabel
        {
            get => condicionesLabel;
            set => SetProperty(ref condicionesLabel, value);
        }

        public string UsuarioLabel
        {
            get => usuarioLabel;
            set => SetProperty(ref usuarioLabel, value);
        }

        public string CondicionesTxt
        {
            get => condicionesTxt;
            set => SetProperty(ref condicionesTxt, value);
        }

        public string CondicionesPdfUrlSpain
        {
            get => condicionesPdfUrlSpain;
            set => SetProperty(ref condicionesPdfUrlSpain, value);
        }

        public IMvxAsyncCommand VerDocumentoCommand => _verDocumentoCommand ?? (_verDocumentoCommand = new MvxAsyncCommand(VerDocumentoCommandExecute));

        public bool IsTerminosLeidos
        {
            get => _IsTerminosLeidos;
            set => SetProperty(ref _IsTerminosLeidos, value);
        }

        public bool IsTerminosAceptados
        {
            get => _IsTerminosAceptados;
            set
            {
                SetProperty(ref _IsTerminosAceptados, value);
                // Re-evaluates AceptarCommand's enabled state on every assignment, because
                // CanAceptarCommand reads this property. Without it, the accept button would not
                // follow the checkbox.
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        private async Task VerDocumentoCommandExecute()
        {
            try
            {
                IsBusy = true;
                if (App.IsiOS())
                {
                    Title = string.Empty;
                }

                // The terms count as read as soon as the user asks to view them, before any
                // download starts or succeeds.
                IsTerminosLeidos = true;
                if (App.IsAndroid())
                {
                    // On Android the URL is stored. The document opens in this call only if the
                    // permissions service reports that permissions are already granted; otherwise
                    // nothing opens here.
                    pendingUrlFile = this.condicionesPdfUrlSpain;
                    var _permissionsService = Mvx.IoCProvider.Resolve<IPermissionsService>();
                    if (_permissionsService != null && _permissionsService.CheckPermissions())
                    {
                        await OnWritePermissionGranted();
                    }
                }
                else
                {
                    // On other platforms the document is downloaded whenever a URL exists, but
                    // only iOS then navigates to DocumentViewModel with the downloaded value.
                    if (!string.IsNullOrEmpty(this.condicionesPdfUrlSpain))
                    {
                        var val = await _userManager.DownloadEnlaceDocumento(this.condicionesPdfUrlSpain);
                        if (App.IsiOS())
                        {
                            Title = string.Empty;
                            var doc = new DocumentViewModelArgs { Document = val, Title = GetLocalizedText("ClausulasGeneralesServicio") };
                            await _navigationService.Navigate<DocumentViewModel, DocumentViewModelArgs>(doc);
                        }
                    }
                        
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

        public async Task OnWritePermissionGranted()
        {
            // Does nothing until VerDocumentoCommandExecute has stored a URL, which only happens
            // on Android.
            if (string.IsNullOrEmpty(pendingUrlFile))
            {
                return;
            }

            try
            {
                IsBusy = true;
                string val = await _userManager.DownloadEnlaceDocumento(pendingUrlFile);
                var service = Mvx.IoCProvider.Resolve<IPdfService>();

                // Passes the current Title, which Android has not cleared, and the downloaded
                // value as the Url of the embedded PDF viewer.
                var arguments = new EmbedPdfWebViewModelArgs { Title = Title, Url = val };
                await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(arguments);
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
        /// Created once and cached; its can-execute check is CanAceptarCommand, so it is enabled
        /// only while IsTerminosAceptados is true.
        /// </summary>
        public IMvxCommand AceptarCommand => _aceptarCommand ?? (_aceptarCommand = new MvxCommand(async () => await AceptarCommandExecute(), CanAceptarCommand));

        private bool CanAceptarCommand()
        {
            return IsTerminosAceptados;
        }

        private async Task AceptarCommandExecute()
        {
            try
            {
                // If recording acceptance throws, no navigation happens and the error is reported
                // in the catch below.
                await _userManager.AceptarCondicionesPrimerAcceso();
                // With more than one contract the user must pick one next. With zero, one or a
                // null list they go straight to the main screen.
                if (App.Usuario.Contratos != null && App.Usuario.Contratos.Count > 1)
                {
                    if (App.IsAndroid())
                    {
                        // The pop to root is started without being awaited, and the 300 ms delay
                        // separates it from the navigation that follows on Android.
                        _ = _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(false));

                        await System.Threading.Tasks.Task.Delay(300);

						await _navigationService.Navigate<SeleccionContratoViewModel>();
                        return;
                    }

					await _navigationService.Navigate<SeleccionContratoViewModel>();
                    return;
                }

                if (App.IsAndroid())
                {
                    _ = _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(false));

                    await System.Threading.Tasks.Task.Delay(300);

                    await _navigationService.Navigate<MainViewModel, MainViewModelArgs>(new MainViewModelArgs());
                }
                else if(App.IsiOS())
                {
                    // On iOS the home summary is pushed first. Then this screen and any contract
                    // selection screen are removed, so going back does not return to them.
                    await _navigationService.Navigate<HomeResumenViewModel>();
                    _ = _navigationService.ChangePresentation(new MvxRemovePresentationHint(GetType()));
                    _ = _navigationService.ChangePresentation(new MvxRemovePresentationHint(typeof(SeleccionContratoViewModel)));
                }
                else
                {
                    // Platforms other than Android and iOS pop to root and open the main screen
                    // without the Android delay.
                    _ = _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(false));

                    await _navigationService.Navigate<MainViewModel, MainViewModelArgs>(new MainViewModelArgs());
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
    }
}
