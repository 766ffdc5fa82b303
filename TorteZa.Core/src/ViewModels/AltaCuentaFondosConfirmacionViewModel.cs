/*
 * Shows the last screen of a fund-account opening once signing has been accepted, built from the
 * new account value, the shared wizard Data, the operation id and the Flat analytics data.
 * Initialize formats the description with the account, adds the account's correspondence lines to
 * Data.Domicilio, fetches the receipt for the operation, saves its bytes to a file and records the
 * completed-step analytics. The receipt is cached in a field so the save command can open it again
 * without a new request. The summary command passes the same Data object, with the added address,
 * to the summary screen. Any failing step stops the rest and goes to HandleTalvotixError, and
 * finally always clears the busy flag.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AltaCuentaFondosConfirmacionViewModel : BaseReturnableWizardViewModel<AltaCuentaFondosConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Receipt response cached by Initialize and read by ExecuteGuardarJustificanteCommand; it
        /// stays null if Initialize threw before or during the request.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.GetJustificanteResponse justificante;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AltaCuentaFondosConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The localized text takes the account as placeholder {0}; a text without a
                // placeholder just ignores it.
                DescripcionConfirmacion = string.Format(GetLocalizedText("DescripcionConfirmacion"), InputParameter.CuentaValor);

                var detalleCuenta = await Mvx.IoCProvider.Resolve<IFondosManager>().ObtenerDetalleCuentaFondo(InputParameter.CuentaValor);
                if (detalleCuenta?.DatosCorrespondencia != null)
                {
                    foreach (var sDatos in detalleCuenta.DatosCorrespondencia)
                    {
                        // Each line is appended with a trailing space to whatever Domicilio
                        // already holds, and a null Domicilio counts as empty: lines "A" and "B"
                        // give "A B ". Running Initialize again on the same Data appends the lines
                        // a second time.
                        InputParameter.Data.Domicilio += sDatos + " ";
                    }
                }

                // The receipt is requested by operation id plus account, with an Alta action and
                // an AltaCuenta operation type.
                justificante = await Mvx.IoCProvider.Resolve<IFondosManager>().ObtenerJustificante(new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.GetJustificanteRequest
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Cuenta = InputParameter.CuentaValor,
                    Accion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.TipoAccionFondo.Alta,
                    TipoOperacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.TipoOperacionFondos.AltaCuenta
                });

                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                if (justificante != null && justificante.Justificante != null)
                {
                    // Filepath is only set when receipt bytes exist; otherwise it keeps its
                    // previous value, null on a new instance.
                    Filepath = await documentManager.SaveFileFromByteArray(justificante.Justificante, justificante.Nombre);
                }
                // Analytics are recorded only after every earlier step succeeds; an exception
                // above skips them.
                RegistrarConfirmacion();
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

        #region commands

        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ??= new MvxAsyncCommand(async () => { await ExecuteGuardarJustificanteCommand(); }, () => CanExecuteGuardarJustificanteCommand());
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // Uses the receipt bytes cached by Initialize; with no receipt, the else branch
                // shows an alert instead.
                if (justificante != null && justificante.Justificante != null)
                {
                    var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    var nombreDocumento = "JustificanteAlta";
                    // The file name is "JustificanteAlta_" plus the current day, month and
                    // four-digit year with no separators, then ".pdf".
                    await documentManager.OpenPdf(justificante.Justificante, nombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Alta Cuenta de Fondos");
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync("MensajeError", GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        /// <summary>
        /// Always enabled; the missing-receipt case is handled inside the command.
        /// </summary>
        private bool CanExecuteGuardarJustificanteCommand() => true;

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ??= new MvxAsyncCommand(async () => { await ExecuteVerResumenCommand(); }, () => CanExecuteVerResumenCommand());
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                IsBusy = true;

                // The summary screen gets the same Data instance, so it sees the Domicilio built
                // in Initialize.
                var args = new AltaCuentaFondosResumenViewModelArgs
                {
                    Data = InputParameter.Data,
                    IdOperacion = InputParameter.IdOperacion,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<AltaCuentaFondosResumenViewModel, AltaCuentaFondosResumenViewModelArgs>(args);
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
        private bool CanExecuteVerResumenCommand() => true;

        /// <summary>
        /// Only delegates to the base wizard's back navigation, which CerrarCommand also uses.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return base.OnBackNavigation();
        }

        private IMvxAsyncCommand cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => cerrarCommand ??= new MvxAsyncCommand(async () => { await ExecuteCerrarCommand(); });
        private async Task ExecuteCerrarCommand()
        {
            await OnBackNavigation();
        }

        #endregion

        #region properties

        private string filepath;
        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }

        private string descripcionConfirmacion;
        public string DescripcionConfirmacion
        {
            get => descripcionConfirmacion;
            set => SetProperty(ref descripcionConfirmacion, value);
        }
        #endregion

        /// <summary>
        /// Returns no data layer; this screen's analytics are sent by RegistrarConfirmacion.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarConfirmacion()
        {
            // Marks step 5 as "completado" and fires event 13 with the transaction id; when Flat
            // is null, the code, origin and id values are null.
            TrackState(new DataLayerBuilder()
                .WithSubsections("fondos", "alta cuenta", "5 operacion ok", "", "", "")
                .WithProcessStep("5")
                .WithProductType("fondos")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProcessType("contratacion")
                .WithProcessName("alta cuenta fondos")
                .WithProcessStatus("completado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }
}
