/*
 * Shows the confirmation after a completed transfer and gives access to its PDF receipt and
 * summary. Initialize picks the title and message: for PinOtpApp logins they come from the
 * incoming args, and for other login types from localized keys. It then fetches the receipt by the
 * operation id and saves it to a file. JustificanteVisible is true only if that fetch and save
 * succeed. GuardarJustificanteCommand downloads the receipt again and opens it in a PDF viewer.
 * VerResumenCommand passes the same operation data on to the summary screen. CerrarCommand falls
 * back to the base back navigation.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DatosOperacionTransferencia? DatosOperacionTransferencia { get; set; }
        /// <summary>
        /// Read only when the user's login type is PinOtpApp; other login types use localized text
        /// instead.
        /// </summary>
        public string Mensaje { get; set; }
		public string Titulo { get; set; }
	}

    public class TraspasosConfirmacionViewModel : BaseReturnableWizardViewModel<TraspasosConfirmacionViewModelArgs>
    {
        // Campos privados
        IMvxAsyncCommand _guardarJustificanteCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Receives the path returned when the receipt bytes are saved during initialization.
        /// </summary>
        string filepath;
        string tituloStr;
        string mensajeStr;
        IMvxAsyncCommand _verResumenCommand;

        // Constructor
        public TraspasosConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Inicializa tu ViewModel
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The login type decides whether the caller's own texts are shown or the generic
                // localized success texts.
                if (App.Usuario.TipoUsuario == TipoDeLogin.PinOtpApp)
                {
                    TituloStr = InputParameter?.Titulo;
                    MensajeStr = InputParameter?.Mensaje;
                }
                else
                {
                    TituloStr = GetLocalizedText("TodoOK");
                    MensajeStr = GetLocalizedText("Descripcion");
                }

				// Awaited inside the busy window, so the busy state stays on until the receipt
				// attempt finishes.
				await ObtenerJustificante(); 

            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }


        /// <summary>
        /// Any failure here, including a missing operation in the args, sets JustificanteVisible to
        /// false and is not passed to the error handler, so the confirmation still shows.
        /// </summary>
        private async Task ObtenerJustificante()
        {
            try
            {
                var traspasosManager = Mvx.IoCProvider.Resolve<ITraspasosManager>();

                JustificanteTraspasoResponse resultado = await traspasosManager.JustificanteTraspaso(InputParameter.DatosOperacionTransferencia.OperacionFirmaIniciar.IdOperacion);

                // The fixed name means each confirmation saves over the same file name.
                string filename = $"JustificanteTraspaso.pdf";

                if (resultado != null && resultado.Justificante != null)
                {
                    var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                    Filepath = await documentManager.SaveFileFromByteArray(resultado.Justificante, filename);

                    // The receipt is shown only when the response and its byte content are both
                    // non-null; otherwise the flag keeps its earlier value, false by default.
                    JustificanteVisible = true;
                }
            }
            catch (Exception)
            {
                JustificanteVisible = false;
            }
        }


        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ??= new MvxAsyncCommand
        (
            async () => await ExecuteGuardarJustificanteCommand(),
            () => CanExecuteGuardarJustificanteCommand()
        );

        /// <summary>
        /// The receipt is fetched again from the manager rather than read from Filepath, so this
        /// works even if the save during initialization failed.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusy = true;
                CargandoStr = GetLocalizedText("CargandoStr");
                var preferenciasManager = Mvx.IoCProvider.Resolve<ITraspasosManager>();

                JustificanteTraspasoResponse res = await preferenciasManager.JustificanteTraspaso(InputParameter.DatosOperacionTransferencia.OperacionFirmaIniciar.IdOperacion);
                // Busy is cleared before the PDF viewer or the alert opens; the finally block
                // clears it again when an exception skips this line.
                IsBusy = false;

                if (res != null && res.Justificante != null)
                {
                    var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    string tipoOperacion = "JustificanteTraspaso";
                    // The name is the operation type, an underscore, and today's date as eight
                    // digits with no separators, in day, month, year order.
                    await documentManager.OpenPdf(res.Justificante, tipoOperacion + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Justificante Traspaso");
                }
                else
                {
                    // An empty or null response shows an alert instead of opening a viewer.
                    await _navigationService.ShowAlertDialogAsync
                    (
                        "MensajeError",
                        GetLocalizedText("TitleError"),
                        GetLocalizedSharedText("Ok")
                    );
                }
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }


        #region PROPIEDADES BINDEABLES
        public string Filepath
        {
            get => filepath;
            set { SetProperty(ref filepath, value); }
        }

        public string TituloStr
        {
            get => tituloStr;
            set { SetProperty(ref tituloStr, value); }
        }

        public string MensajeStr
        {
            get => mensajeStr;
            set
            {
                SetProperty(ref mensajeStr, value);
            }
        }

        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ??= new MvxAsyncCommand
        (
            async () => await ExecuteVerResumenCommand(),
            () => CanExecuteVerResumenCommand()
        );

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The summary gets the same operation data and Flat value this screen was opened
                // with.
                var args = new TraspasosResumenViewModelArgs()
                {
                    DatosOperacionTransferencia = InputParameter.DatosOperacionTransferencia,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<TraspasosResumenViewModel, TraspasosResumenViewModelArgs>(
                    args);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await base.OnBackNavigation();
        }

        IMvxAsyncCommand cerrarCommand;
        /// <summary>
        /// Closing uses the back navigation of this class, which in turn calls the base
        /// implementation.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => cerrarCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteCerrarCommand();
        }) ;

        private async Task ExecuteCerrarCommand()
        {
            await OnBackNavigation();
        }

        bool _JustificanteVisible;
        /// <summary>
        /// Bound by the view to show or hide the receipt option; it is set only by
        /// ObtenerJustificante.
        /// </summary>
        public bool JustificanteVisible
        {
            get => _JustificanteVisible;
            set => SetProperty(ref _JustificanteVisible, value);
        }

        #endregion
    }
}
