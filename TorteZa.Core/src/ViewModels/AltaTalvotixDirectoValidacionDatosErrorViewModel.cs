/*
 * Shows the error screen that is reached when the PIN step fails or when the user reports having
 * no card. Initialize builds a link text from the configured web banking base URL. Outside the
 * "FAKE" environment it also records an audit event, chosen by whether a user is logged in. From
 * this screen the user can open that link as an external web page or go to the public home screen.
 */
using System;
using System.Threading.Tasks;

using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;

using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Has an empty body; callers set only Flat, which therefore comes from BaseViewModelArgs.
    /// </summary>
    public class AltaTalvotixDirectoValidacionDatosErrorViewModelArgs : BaseViewModelArgs
    {
    }

    public class AltaTalvotixDirectoValidacionDatosErrorViewModel : BaseWizardViewModel<AltaTalvotixDirectoValidacionDatosErrorViewModelArgs>
    {
        #region Atributos
        private string _urlBanca;
        #endregion

        #region Comandos

        private IMvxAsyncCommand _irAWebCommand;
        private IMvxAsyncCommand _volverAIntroducirCommand;
        #endregion

        #region Constructor

        public AltaTalvotixDirectoValidacionDatosErrorViewModel() : base()
        {
        }

        #endregion

        #region Funciones de ciclo de vida

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Looks up the configuration resource named "BancaWeb.Url.Base"; if this call
                // throws, the catch handles it and neither UrlBanca nor the audit event is set.
                ObtenerRecursoResponse json = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                // The resource value is placed into the localized "IrAWeb" format, and the
                // resulting text is what IrAWebCommand later opens.
                UrlBanca = string.Format(GetLocalizedText("IrAWeb"), json.Recurso);

                // In the "FAKE" environment no audit event is recorded.
                if (ApiSettings.Entorno != "FAKE")
                {

                    if (App.Usuario == null)
                    {
                        // The audit call is not awaited: LogExceptions handles its failures, so
                        // the screen does not wait for it.
                        _ = Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.ALTA_CLIENTE_IB_DIRECTO_DATOS_NO_VALIDOS, "", "00000", "").LogExceptions();
                    }
                    else
                    {
                        _ = Mvx.IoCProvider.Resolve<IEventoManager>()
                           .RegistrarEventoOnboarding(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.APERTURA_ISINCLIENTE_ERROR_DATOS_ACCESO,
                                                      "", "00000", "").LogExceptions();
                    }
                }
                

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Propiedades

        public string UrlBanca
        {
            get => _urlBanca;
            set => SetProperty(ref _urlBanca, value);
        }

        #endregion

        #region Commands

        public IMvxAsyncCommand IrAWebCommand
        {
            get
            {
                // Built once without a CanExecute predicate, so the command is always enabled.
                _irAWebCommand = _irAWebCommand ?? new MvxAsyncCommand(async () => await ExecuteIrAWebCommand());
                return _irAWebCommand;
            }
        }

        private async Task ExecuteIrAWebCommand()
        {
            try
            {
                // Passes UrlBanca with TipoAccion.ExternalWeb, so the base Navigate treats it as
                // an external web target.
                Navigate(string.Empty, Models.TipoAccion.ExternalWeb, UrlBanca, string.Empty);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        public IMvxAsyncCommand VolverAIntroducirCommand
        {
            get
            {
                _volverAIntroducirCommand = _volverAIntroducirCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAIntroducirCommand());
                return _volverAIntroducirCommand;
            }
        }

        private async Task ExecuteVolverAIntroducirCommand()
        {
            try
            {
                // Navigates forward to HomePublicV2ViewModel instead of going back through the
                // wizard stack.
                await _navigationService.Navigate<HomePublicV2ViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        #endregion
    }
}
