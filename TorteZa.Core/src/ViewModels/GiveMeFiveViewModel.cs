/*
 * Runs a satisfaction survey screen for the survey given by IdSatisfacion. Initialize checks that
 * the argument is present and, when a user is signed in, loads the header image and greeting texts
 * that use the user's name and a store name chosen by platform. The like and dislike commands
 * record the answer through the user manager, send an audit event, and then swap the options panel
 * for the matching result panel. The later command records its answer and closes the screen. The
 * store and suggestion commands open the store review or a web form and then close the survey.
 * Every command handler sends exceptions to HandleTalvotixError instead of letting them escape.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{

    /// <summary>
    /// IdSatisfacion identifies the survey being answered and is sent with every recorded answer.
    /// </summary>
    public class GiveMeFiveViewModelArgs
    {
        /// <summary>
        /// Defaults to 0 when the caller does not set it. Nothing here rejects 0, so it is passed
        /// on to the answer call as it is.
        /// </summary>
        public long IdSatisfacion { get; set; }
    }

    /// <summary>
    /// Satisfaction survey: records a like, dislike or later answer, then offers the store or a
    /// feedback form.
    /// </summary>
    public class GiveMeFiveViewModel : BaseViewModel<GiveMeFiveViewModelArgs>
    {
        private readonly IUsuarioManager _usuarioManager;
        private readonly IDeepLinkService _deepLinkService;
        /// <summary>
        /// Holds the header image as the byte array returned by ObtenerImagen, and is bound through
        /// RutaImagen.
        /// </summary>
        private byte[] _rutaImagen;
        private string _sentimos;
        private string _valoracion;
        private string _muchasGracias;
        private string _comparteEnTienda;
        private string _irATienda;
        private bool _isVisibleResultadoNoMeGusta;
        private bool _isVisibleResultadoMeGusta;
        private IMvxAsyncCommand _meGustaCommand;
        private IMvxAsyncCommand _irStoreCommand;
        private IMvxAsyncCommand _noMeGustaCommand;
        private IMvxAsyncCommand _masTardeCommand;
        private IMvxAsyncCommand _cerrarCommand;
        private IMvxAsyncCommand _irSugerenciaCommand;
        /// <summary>
        /// Starts true so the answer options show first. The two result flags start false, and each
        /// answer command sets only its own flag to true without resetting the other.
        /// </summary>
        private bool _isVisibleOpciones = true;

        /// <summary>
        /// Only these two services are injected. The event manager is resolved from Mvx.IoCProvider
        /// at each call instead.
        /// </summary>
        public GiveMeFiveViewModel(IUsuarioManager usuarioManager, IDeepLinkService deepLinkService)
        {
            _usuarioManager = usuarioManager;
            _deepLinkService = deepLinkService;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                this.IsBusy = true;

                // A missing argument is reported through the error handler instead of crashing,
                // since every answer needs IdSatisfacion.
                if (this.InputParameter == null)
                {
                    // This exception is caught below like any other load failure, so IsBusy is
                    // still reset in finally.
                    throw new System.ArgumentNullException(nameof(this.InputParameter));
                }

                // Texts and image load only with a user signed in, because the greetings include
                // the user's name.
                if (App.Usuario != null)
                {
                    this.RutaImagen = await ObtenerImagen("givemefivecabecerageneral");
                    // The {0} placeholder in each localized greeting is filled with
                    // App.Usuario.Nombre. With no user signed in, these texts and the image stay
                    // null.
                    this.MuchasGracias = string.Format(GetLocalizedText("MuchasGracias"), App.Usuario.Nombre);
                    this.Sentimos = string.Format(GetLocalizedText("Sentimos"), App.Usuario.Nombre);
                    // string.Format is given no arguments here, so a {0} placeholder in this text
                    // would throw FormatException and end up in the catch block.
                    this.Valoracion = string.Format(GetLocalizedText("Valoracion"));
                    // The store name shown in the texts depends on the platform: one key for
                    // Android, another for every other platform.
                    if (App.IsAndroid())
                    {
                        // Both texts are filled with the same platform store name, so
                        // ComparteEnTienda and IrATienda always name the same store.
                        this.ComparteEnTienda = string.Format(GetLocalizedText("ComparteTuValoracion"), GetLocalizedText("ComparteTuValoracionDroid"));
                        this.IrATienda = string.Format(GetLocalizedText("IrA"), GetLocalizedText("ComparteTuValoracionDroid"));
                    }
                    else
                    {
                        this.ComparteEnTienda = string.Format(GetLocalizedText("ComparteTuValoracion"), GetLocalizedText("ComparteTuValoracioniOS"));
                        this.IrATienda = string.Format(GetLocalizedText("IrA"), GetLocalizedText("ComparteTuValoracioniOS"));
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Load failures pass true to the error handler, while every command handler in
                // this class passes false.
                await this.HandleTalvotixError(ex, true);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        public byte[] RutaImagen { get => _rutaImagen; set => SetProperty(ref _rutaImagen, value); }
        public string Sentimos { get => _sentimos; set => SetProperty(ref _sentimos, value); }
        public string Valoracion { get => _valoracion; set => SetProperty(ref _valoracion, value); }
        public string MuchasGracias { get => _muchasGracias; set => SetProperty(ref _muchasGracias, value); }
        public string ComparteEnTienda { get => _comparteEnTienda; set => SetProperty(ref _comparteEnTienda, value); }
        public string IrATienda { get => _irATienda; set => SetProperty(ref _irATienda, value); }
        /// <summary>
        /// These three flags decide which panel is visible. They are changed only by the like and
        /// dislike commands, never by later or close.
        /// </summary>
        public bool IsVisibleOpciones { get => _isVisibleOpciones; set => SetProperty(ref _isVisibleOpciones, value); }
        public bool IsVisibleResultadoNoMeGusta { get => _isVisibleResultadoNoMeGusta; set => SetProperty(ref _isVisibleResultadoNoMeGusta, value); }
        public bool IsVisibleResultadoMeGusta { get => _isVisibleResultadoMeGusta; set => SetProperty(ref _isVisibleResultadoMeGusta, value); }


        public IMvxAsyncCommand MeGustaCommand
        {
            get
            {
                // No can-execute predicate is given, so this command is never disabled by the view
                // model. The same holds for every command in this class.
                _meGustaCommand = _meGustaCommand ?? new MvxAsyncCommand(async () => await MeGustaCommandExecute());
                return _meGustaCommand;
            }
        }

        private async Task MeGustaCommandExecute()
        {
            try
            {
                // The answer is awaited; the audit event is fire-and-forget, with its errors only
                // logged.
                await _usuarioManager.SatisfaccionContestar(this.InputParameter.IdSatisfacion, TipoSatisfaccion.ME_GUSTA);

                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.GIVP).LogExceptions();
            }
            catch (System.Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
            finally
            {
                // In finally, the result panel appears even if saving the answer failed, so the
                // user is never left on the options.
                this.IsVisibleOpciones = false;
                // With IsVisibleOpciones false, the options panel is hidden, so a second answer
                // cannot be given from the same view.
                this.IsVisibleResultadoMeGusta = true;
            }
        }

        public IMvxAsyncCommand IrStoreCommand
        {
            get
            {
                _irStoreCommand = _irStoreCommand ?? new MvxAsyncCommand(async () => await IrStoreCommandExecute());
                return _irStoreCommand;
            }
        }

        private async Task IrStoreCommandExecute()
        {

            try
            {
                // Opens the store review and then closes the survey; a failure to close is handled
                // but the store may already be open.
                this._deepLinkService.OpenAppStoreReview();
                // Close runs right after OpenAppStoreReview returns, and nothing here waits for
                // the user to finish the review.
                await this._navigationService.Close(this);
            }
            catch (System.Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand NoMeGustaCommand
        {
            get
            {
                _noMeGustaCommand = _noMeGustaCommand ?? new MvxAsyncCommand(async () => await NoMeGustaCommandExecute());
                return _noMeGustaCommand;
            }
        }

        private async Task NoMeGustaCommandExecute()
        {
            try
            {
                // Works the same way as the like case, but records NO_ME_GUSTA and sends the GIVN
                // audit event.
                await _usuarioManager.SatisfaccionContestar(this.InputParameter.IdSatisfacion, TipoSatisfaccion.NO_ME_GUSTA);

                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.GIVN).LogExceptions();
            }
            catch (System.Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
            finally
            {
                // In finally, as with like, the dislike result panel is shown even when recording
                // the answer failed.
                this.IsVisibleOpciones = false;
                this.IsVisibleResultadoNoMeGusta = true;
            }
        }

        public IMvxAsyncCommand MasTardeCommand
        {
            get
            {
                _masTardeCommand = _masTardeCommand ?? new MvxAsyncCommand(async () => await MasTardeCommandExecute());
                return _masTardeCommand;
            }
        }

        /// <summary>
        /// Here the audit event is sent before the answer is saved, and the screen closes only if
        /// saving succeeds.
        /// </summary>
        private async Task MasTardeCommandExecute()
        {
            try
            {
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.GIVM).LogExceptions();

                await _usuarioManager.SatisfaccionContestar(this.InputParameter.IdSatisfacion, TipoSatisfaccion.MAS_TARDE);

                // If recording MAS_TARDE throws, Close is skipped and the user stays on the survey
                // with the options still shown, though the audit event has already been sent.
                await this._navigationService.Close(this);
            }
            catch (System.Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () => await CerrarCommandExecute());
                return _cerrarCommand;
            }
        }

        private async Task CerrarCommandExecute()
        {
            try
            {
                // Closing records no answer and sends no audit event, unlike the like, dislike and
                // later choices.
                await this._navigationService.Close(this);
            }
            catch (System.Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand IrSugerenciaCommand
        {
            get
            {
                _irSugerenciaCommand = _irSugerenciaCommand ?? new MvxAsyncCommand(async () => await IrSugerenciaCommandExecute());
                return _irSugerenciaCommand;
            }
        }

        private async Task IrSugerenciaCommandExecute()
        {
            try
            {
                // The form title and address are fixed strings here rather than localized texts.
                var title = "Consulta o sugerencia";
                var urlSugerencia = "https://www.bank.example/forms/informacion/";
                // Navigates to the web form first, then closes this survey so back navigation from
                // the form skips it.
                await this._navigationService.Navigate<EmbedWebViewModel, EmbedWebViewModelArgs>(new EmbedWebViewModelArgs { Title = title, Url = urlSugerencia });

                await this._navigationService.Close(this);
            }
            catch (System.Exception ex)
            {
                // A failure in either the navigation or the close ends up here, so the survey may
                // stay open under the web form if Close throws.
                await this.HandleTalvotixError(ex, false);
            }
        }
    }
}
