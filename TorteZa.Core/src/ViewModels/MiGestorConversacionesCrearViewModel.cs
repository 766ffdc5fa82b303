/*
 * Drives the screen that creates a conversation. Initialization loads master data through the
 * manager and builds the theme list. The subject and selected theme decide whether the create
 * command is enabled, and that is rechecked whenever either changes. A successful creation closes
 * the screen and returns the new conversation's Guid. IsBusy brackets the calls that wait on the
 * manager, and errors go to HandleTalvotixError.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MiGestorConversacionesCrearViewModelArgs
    {
    }

    public class MiGestorConversacionesCrearViewModel : BaseViewModel<MiGestorConversacionesCrearViewModelArgs, GuidViewModelResult>
    {
        public MiGestorConversacionesCrearViewModel() : base()
        {
            // The manager is resolved from the MvvmCross IoC container at construction, so it must
            // be registered before this view model is created.
            _miGestorManager = Mvx.IoCProvider.Resolve<IMiGestorManager>();
        }

        private readonly IMiGestorManager _miGestorManager;

        /// <summary>
        /// Upper bound on subject length used by CanExecuteIniciarConversacionCommand; here the
        /// subject is counted as typed, without trimming.
        /// </summary>
        public const int MAX_LENGTH_ASUNTO = 40;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Awaited before Temas() is read, so the listing below is built only after this
                // load completes.
                await _miGestorManager.DatosMaestros();
                Temas = GenerarListadoConValorPorDefecto(_miGestorManager.Temas(), GetLocalizedText("EligeUna"));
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

        /// <summary>
        /// Builds the picker contents. On platforms other than iOS, a placeholder with key "0"
        /// comes first, using defValue or, when that is null or empty, the shared
        /// "SeleccionaPorDefecto" text. On iOS there is no placeholder. Then each pair from data is
        /// copied in order. A data key of "0" or any repeated key makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private Dictionary<string, string> GenerarListadoConValorPorDefecto(IEnumerable<KeyValuePair<string, string>> data, string defValue = null)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            if (!App.IsiOS())
            {
                if (String.IsNullOrEmpty(defValue))
                {
                    ret.Add("0", GetLocalizedSharedText("SeleccionaPorDefecto"));
                }
                else
                {
                    ret.Add("0", defValue);
                }
            }
            foreach (var item in data)
            {
                ret.Add(item.Key, item.Value);
            }
            return ret;
        }

        private string _asunto;
        public string Asunto
        {
            get => _asunto;
            set
            {
                SetProperty(ref _asunto, value);
                // Re-evaluates the create command so the view enables or disables it as the
                // subject changes.
                IniciarConversacionCommand.RaiseCanExecuteChanged();
            }
        }

        private IDictionary<string, string> _temas;
        public IDictionary<string, string> Temas
        {
            get => _temas;
            set => SetProperty(ref _temas, value);
        }

        /// <summary>
        /// Starts as a default KeyValuePair whose Key is null, which keeps the create command
        /// disabled until a theme is chosen.
        /// </summary>
        private KeyValuePair<string, string> _temaSeleccionado;
        public KeyValuePair<string, string> TemaSeleccionado
        {
            get => _temaSeleccionado;
            set
            {
                SetProperty(ref _temaSeleccionado, value);
                IniciarConversacionCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<KeyValuePair<string, string>> _seleccionarTemaCommand;
        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarTemaCommand
        {
            get
            {
                return _seleccionarTemaCommand ?? (_seleccionarTemaCommand = new MvxAsyncCommand<KeyValuePair<string, string>>(async tema =>
                {
                    await ExecuteSeleccionarTemaCommand(tema);
                }));
            }
        }
        private async Task ExecuteSeleccionarTemaCommand(KeyValuePair<string, string> tema)
        {
            try
            {
                // Assigns only when the key differs, so picking the same theme again skips the
                // setter and its command refresh.
                if (TemaSeleccionado.Key != tema.Key)
                {
                    TemaSeleccionado = tema;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private IMvxAsyncCommand _iniciarConversacionCommand;
        public IMvxAsyncCommand IniciarConversacionCommand
        {
            get
            {
                return _iniciarConversacionCommand ?? (_iniciarConversacionCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteIniciarConversacionCommand();
                }, () =>
                {
                    return CanExecuteIniciarConversacionCommand();
                }));
            }
        }
        private async Task ExecuteIniciarConversacionCommand()
        {
            try
            {
                IsBusy = true;
                // The Guid returned here is handed back to the calling view model as the close
                // result.
                var idConversacion = await _miGestorManager.CrearConversacion(Asunto, TemaSeleccionado.Key);
                await _navigationService.Close(this, new GuidViewModelResult(idConversacion));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }

        }
        private bool CanExecuteIniciarConversacionCommand()
        {
            // Example on a non-iOS platform: with the placeholder picked, Key is "0" and this
            // returns false. With subject "Hola" (4 chars) and a real theme key it returns true. A
            // 41-character subject returns false.
            return !string.IsNullOrEmpty(Asunto) && Asunto.Length <= MAX_LENGTH_ASUNTO && TemaSeleccionado.Key != null && TemaSeleccionado.Key != "0";
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteCerrarCommand();
                }));
            }
        }
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Closes without creating anything; the result carries a default Guid instead of a
                // conversation id.
                await _navigationService.Close(this, new GuidViewModelResult(new Guid()));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Analytics data layer naming the section and subsection, with the remaining four
            // subsection slots left empty.
            return (new AdobeAnalyticsService.DataLayerBuilder()).WithSubsections("mi gestor", "crear conversación", "", "", "", "").Build();
        }
    }
}
