/*
 * Implements a QR-code flow for Bizum operations across a chain of wizard screens.
 * BizumQRGenerarCodigoViewModel asks the server for a code and opens BizumQRCodigoViewModel. That
 * screen draws the QR image and, while it is visible, polls for an operation made against the
 * code. The poll is bounded by the code's expiry through a timeout-and-cancel helper. A found
 * payment goes to the payment confirmation and summary screens. A found payment request goes to
 * the request detail screen and then on to a signature screen. Data passes forward only through
 * each screen's args object.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.QRCode;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Screen that shows the QR code and waits for it to be used. Initialize builds the image.
    /// ViewAppearing starts a polling run limited by FechaExpiracion. ViewDisappearing cancels that
    /// run through taskCts. When a movement is found, the screen downloads the optional photo and
    /// message and then navigates by operation type. When the run ends on expiry, it shows an alert
    /// and closes itself.
    /// </summary>
    public class BizumQRCodigoViewModel : BaseReturnableWizardViewModel<BizumQRCodigoViewModelArgs>
    {
        private readonly IQRCodeService _qrcodeService;
        /// <summary>
        /// Regular pause in milliseconds between polls. GetEsperaEntreReintentos divides 60000 by
        /// this value to decide how often the longer pause returns; with 10000 that is every sixth
        /// retry.
        /// </summary>
        private const int EsperaEntreReintentos = 10000;
        /// <summary>
        /// Pause in milliseconds before the second poll, and again on every retry index that is a
        /// multiple of the cycle length computed from EsperaEntreReintentos.
        /// </summary>
        private const int EsperaEntreReintentosInicial = 20000;

        protected override bool IsNonReturnableCheckpoint { get { return false; } }
        public override bool UsarAspaParaCancelar { get { return true; } }

        public BizumQRCodigoViewModel(IQRCodeService qrcodeService)
        {
            _qrcodeService = qrcodeService;
        }

        /// <summary>
        /// Owns the cancellation of the current polling run. It is created in
        /// IniciarVerificarMovimiento only when the code is still valid, then cancelled, disposed
        /// and cleared in ViewDisappearing. It stays null when the code had already expired, which
        /// is why the ?. calls are needed.
        /// </summary>
        private CancellationTokenSource taskCts;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Converts the code string from the previous screen into image bytes bound through
                // CodigoQR. A failure goes to HandleTalvotixError, and the finally block clears
                // IsBusy either way.
                CodigoQR = _qrcodeService.GenerateQR(InputParameter.Codigo, 165, 165, 3);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }

        public override void ViewAppearing()
        {
            base.ViewAppearing();

            // Not awaited, so the view keeps appearing while polling runs in the background. Each
            // appearance starts a new run and assigns a fresh taskCts.
            IniciarVerificarMovimiento();
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();

            // Cancelling makes the pending Task.Delay in VerificarMovimiento throw.
            // IniciarVerificarMovimiento then discards that cancellation silently instead of
            // reporting it. Setting the field to null lets the next ViewAppearing start clean.
            taskCts?.Cancel();
            taskCts?.Dispose();
            taskCts = null;
        }

        /// <summary>
        /// Runs one polling session and settles its outcome through exMessageType. The value 0
        /// means a movement was handled or polling ended without a result, 1 means the code expired
        /// or timed out, and 2 means some other exception. Only after the try block does it pick an
        /// alert, an error report or nothing.
        /// </summary>
        private async Task IniciarVerificarMovimiento()
        {
            Exception ex = null;
            int exMessageType = 0;

            /** Comprobar si el codigo esta caducado **/
            DateTime? ahora = DateTime.Now;
            // A code already past its expiry skips polling entirely and ends in the same expiry
            // alert as a timeout.
            if (InputParameter.FechaExpiracion > ahora)
            {
                // The remaining validity becomes the polling budget. For example, an expiry 300
                // seconds ahead gives a 300-second timeout, and the ?? only supplies zero if the
                // lifted subtraction produced null.
                TimeSpan timeout = InputParameter.FechaExpiracion - ahora ?? TimeSpan.Zero;

                /** Comprobamos el movimiento **/
                taskCts = new CancellationTokenSource();

                try
                {
                    // If the timeout fires first, CancelAfterAsync throws TimeoutException and
                    // cancels the poll. If ViewDisappearing cancels first, awaiting the poll
                    // rethrows the delay's TaskCanceledException. If the poll loop exits on a
                    // cancelled token before delaying, it returns null and nothing further
                    // happens.
                    MovimientoQR movQR = await CancelAfterAsync(cts => VerificarMovimiento(cts), timeout, taskCts.Token);

                    /** Movimiento encontrado **/
                    if (movQR != null)
                    {
                        BizumMovimientoViewModel movimiento = movQR.Movimiento;
                        // Photo and message are fetched only when the movement says extra content
                        // exists. Both requests use the operation reference and the user's Bizum
                        // session id.
                        if (movimiento.ExisteContenidoAdicionalEnOperacion)
                        {
                            var _bizumComunManager = Mvx.IoCProvider.Resolve<IBizumComunManager>();
                            // Each download sits in its own try with an empty catch, so a failed
                            // photo fetch does not stop the message fetch. A bad Base64 string is
                            // swallowed the same way, and neither failure prevents the navigation
                            // below.
                            try
                            {
                                DescargarContenidoBizumRequest requestfoto = new DescargarContenidoBizumRequest()
                                {
                                    TipoFichero = FicheroType.OPE,
                                    TipoDato = DatoType.IMG,
                                    IdElementoDescargar = movimiento.ReferenciaOperacionAsignada,
                                    SessionId = App.Usuario.PerfilBizum.CecaSesionId
                                };
                                var responsefoto = await _bizumComunManager.DescargarContenidoBizum(requestfoto);

                                /** Decodificar la imagen en base64 **/
                                if (responsefoto != null && !string.IsNullOrWhiteSpace(responsefoto.Fichero))
                                {
                                    // Fichero holds the image as Base64, and the decoded bytes are
                                    // stored directly on the movement.
                                    movimiento.Foto = Convert.FromBase64String(responsefoto.Fichero);
                                }
                            }
                            catch (Exception) { }

                            try
                            {
                                DescargarContenidoBizumRequest requestmensaje = new DescargarContenidoBizumRequest()
                                {
                                    TipoFichero = FicheroType.OPE,
                                    TipoDato = DatoType.MSG,
                                    IdElementoDescargar = movimiento.ReferenciaOperacionAsignada,
                                    SessionId = App.Usuario.PerfilBizum.CecaSesionId
                                };
                                var responsemensaje = await _bizumComunManager.DescargarContenidoBizum(requestmensaje);

                                /** Decodificar el mensaje en base64 **/
                                if (responsemensaje != null && !string.IsNullOrWhiteSpace(responsemensaje.Fichero))
                                {
                                    // The message arrives as Base64-encoded UTF-8 text, so it is
                                    // decoded twice: first to bytes, then to a string.
                                    movimiento.Mensaje = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(responsemensaje.Fichero));
                                }
                            }
                            catch (Exception) { }
                        }

                        // Builds the object handed to the next screen with just five fields.
                        // Cuenta comes from the logged-in user's Bizum account IBAN and is null if
                        // that account is missing.
                        BizumMovimientoViewModel datosOperacion = new BizumMovimientoViewModel()
                        {
                            Amount = movimiento.Amount,
                            Concepto = movimiento.Concepto,
                            Cuenta = App.Usuario.PerfilBizum.CuentaUsuario?.Iban,
                            AliasOrdenante = movimiento.AliasOrdenante,
                            AliasBeneficiario = movimiento.AliasBeneficiario
                        };

                        // Only Pago and SolicitudPago navigate. Any other operation type leaves
                        // the screen open with polling finished and no message shown. Only the
                        // request path forwards the operation date.
                        switch (movimiento.IdentificacionTipoOperacion.TipoOperacion)
                        {
                            case TipoOperacion.Pago:
                                {
                                    /** Cobrar **/
                                    var operacionArgs = new BizumQRPagoConfirmacionViewModelArgs()
                                    {
                                        DatosOperacion = datosOperacion,
                                        Referencia = movimiento.ReferenciaOperacionAsignada
                                    };
                                    await _navigationService.Navigate<BizumQRPagoConfirmacionViewModel, BizumQRPagoConfirmacionViewModelArgs>(operacionArgs);
                                    break;
                                }
                            case TipoOperacion.SolicitudPago:
                                {
                                    /** Solicitar **/
                                    var operacionArgs = new BizumQRSolicitudDetalleViewModelArgs()
                                    {
                                        DatosOperacion = datosOperacion,
                                        Referencia = movimiento.ReferenciaOperacionAsignada,
                                        Fecha = movQR.FechaOperacion
                                    };
                                    await _navigationService.Navigate<BizumQRSolicitudDetalleViewModel, BizumQRSolicitudDetalleViewModelArgs>(operacionArgs);
                                    break;
                                }
                        }
                    }
                }
                catch (TimeoutException exTimeOut)
                {
                    // Type 1 leads to the same expiry alert and close that an already-expired code
                    // gets.
                    ex = exTimeOut;
                    exMessageType = 1;
                }
                catch (Exception exogeneral)
                {
                    // This catch also receives the cancellation exceptions raised when the view
                    // disappears. The case 2 branch below filters those out.
                    ex = exogeneral;
                    exMessageType = 2;
                }
            }
            else
            {
                // Expired before polling began, so there is no exception to report.
                ex = null;
                exMessageType = 1;
            }

            // Type 0 (movement handled or no result) falls through both cases and does nothing.
            switch (exMessageType)
            {
                case 1:
                    {
                        /** Timeout alcanzado **/
                        await HandleTimeOut();
                        break;
                    }
                case 2:
                    {
                        /** error: Task Cancelada lo paramos **/
                        if (typeof(TaskCanceledException) != ex.GetType() && typeof(OperationCanceledException) != ex.GetType())
                        {
                            // The comparison uses the exact runtime type, so only plain
                            // TaskCanceledException and OperationCanceledException are silenced;
                            // any other exception, including another subclass, is reported.
                            await HandleTalvotixError(ex);
                        }
                        break;
                    }
            }
        }

        private async Task HandleTimeOut()
        {
            // Shows the expiry message and then closes this screen, returning to the generator
            // screen beneath it in the navigation stack.
            await _dialogService.AlertAsync("El código actual ha expirado");
            await _navigationService.Close(this);
        }

        /// <summary>
        /// Polls until the manager returns a movement for the code's creation time or the token is
        /// cancelled. Cancellation normally surfaces as an exception from Task.Delay. The loop
        /// condition only catches a cancel that lands between a delay finishing and the next check.
        /// </summary>
        private async Task<MovimientoQR> VerificarMovimiento(CancellationToken cts)
        {
            int intento = 0;
            while (!cts.IsCancellationRequested)
            {
                // The manager is resolved from the IoC container on every attempt. A null result
                // means no operation has been made against the code yet.
                var result = await Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>().GetMovimientoQR(InputParameter.FechaCreacion);
                if (result != null)
                {
                    return result;
                }

                // Waits 20 s after the first check and then mostly 10 s; see
                // GetEsperaEntreReintentos. Because the wait takes the token, it is cut short as
                // soon as the view disappears or the timeout fires.
                await Task.Delay(GetEsperaEntreReintentos(intento), cts);
                intento++;
            }

            return null;
        }

        private byte[] _codigoQR;
        /// <summary>
        /// Raw QR image bytes; SetProperty raises change notification so the bound image updates
        /// once Initialize fills it.
        /// </summary>
        public byte[] CodigoQR
        {
            get { return _codigoQR; }
            set { SetProperty(ref _codigoQR, value); }
        }

        #region IrAInicioCommand

        private IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand
        {
            // Unlike the later screens, which use RootViewPresentationHint, this one leaves with
            // CloseWizardPresentationHint.
            get { return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => { await ExecuteIrAInicioCommand(); }, () => { return CanExecuteIrAInicioCommand(); })); }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// Maps a zero-based retry index to a pause. Index 0 gives 20000. With the cycle length
        /// 60000 / 10000 = 6, indices 6, 12, 18 give 20000, and every other index gives 10000. The
        /// first seven pauses therefore add up to 20 + 5×10 + 20 = 90 seconds.
        /// </summary>
        private int GetEsperaEntreReintentos(int intento)
        {
            /**
             * Si es el primer intento espera EsperaEntreReintentosInicial
             * Si no, espera EsperaEntreReintentos, pero cada vez que se cumplen 60 segundos desde la espera inicial, espera EsperaEntreReintentosInicial
             * Ej. 1 intento -> espera 20 segundos | 2 intento -> espera 10 segundos | ... | 6 intento -> espera 10 segundos | 7 intento -> espera 20 segundo |...
             */
            if (intento == 0) return EsperaEntreReintentosInicial;

            int EsperaEntreReintentosInicialMs = 60000;
            if (EsperaEntreReintentos < EsperaEntreReintentosInicialMs)
            {
                // Integer division, so a regular pause that does not divide 60000 evenly rounds
                // the cycle down. A regular pause of 60000 or more skips this block and never
                // brings back the longer pause.
                int cuantosReintentos = EsperaEntreReintentosInicialMs / EsperaEntreReintentos;
                if ((intento % cuantosReintentos) == 0) return EsperaEntreReintentosInicial;
            }

            return EsperaEntreReintentos;
        }

        /// <summary>
        /// Races the task returned by startTask against a delay of length timeout. It returns the
        /// task's result if the task finishes first, and throws TimeoutException otherwise.
        /// Cancelling the outer token also stops the task, because the task receives a token linked
        /// to both sources.
        /// </summary>
        private async Task<TResult> CancelAfterAsync<TResult>(Func<CancellationToken, Task<TResult>> startTask, TimeSpan timeout, CancellationToken cancellationToken)
        {
            using (var timeoutCancellation = new CancellationTokenSource())
            {
                using (var combinedCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, timeoutCancellation.Token))
                {
                    // The work gets the combined token, so either the caller's cancellation or the
                    // timeout source can stop it.
                    var originalTask = startTask(combinedCancellation.Token);
                    // The delay listens only to the timeout source, so the Cancel call below is
                    // what stops it when the work wins.
                    var delayTask = Task.Delay(timeout, timeoutCancellation.Token);

                    var completedTask = await Task.WhenAny(originalTask, delayTask);
                    // Cancel timeout to stop either task:
                    // - Either the original task completed, so we need to cancel the delay task.
                    // - Or the timeout expired, so we need to cancel the original task.
                    // Canceling will not affect a task, that is already completed.
                    timeoutCancellation.Cancel();
                    // A work task that faulted or was cancelled also counts as completed here.
                    // Awaiting it then rethrows that exception to the caller instead of a
                    // TimeoutException.
                    if (completedTask == originalTask)
                    {
                        // original task completed
                        return await originalTask;
                    }
                    else
                    {
                        // timeout triggered
                        throw new TimeoutException();
                    }
                }
            }
        }

        /// <summary>
        /// Back only closes this screen, so the generator screen becomes visible again; the polling
        /// run is cancelled by ViewDisappearing.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        /// <summary>
        /// Returns whatever ChangePresentation reports, which tells the caller whether the wizard
        /// was closed.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var result = await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            return result;
        }
        #endregion
    }

    public class BizumQRGenerarCodigoViewModelArgs : BaseViewModelArgs { }

    /// <summary>
    /// Screen with a single command that requests a new QR code from the server and opens
    /// BizumQRCodigoViewModel with it.
    /// </summary>
    public class BizumQRGenerarCodigoViewModel : BaseReturnableWizardViewModel<BizumQRGenerarCodigoViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint { get { return false; } }
        public override bool UsarAspaParaCancelar { get { return true; } }

        public BizumQRGenerarCodigoViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }

        #region GenerarCodigoCommand

        private IMvxAsyncCommand _generarCommand;
        public IMvxAsyncCommand GenerarCodigoCommand
        {
            get { return _generarCommand ?? (_generarCommand = new MvxAsyncCommand(async () => { await ExecuteGenerarCodigoCommand(); }, () => { return CanExecuteGenerarCodigoCommand(); })); }
        }

        private async Task ExecuteGenerarCodigoCommand()
        {
            try
            {
                IsBusy = true;

                SolicitarQrSelaeRequest request = new SolicitarQrSelaeRequest()
                {
                    SessionId = (App.Usuario.PerfilBizum.CecaSesionId)
                };

                // A null response throws on the next statement, and the error goes to
                // HandleTalvotixError.
                SolicitarQrSelaeResponse response = await Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>().SolicitarQrSelae(request);

                // Missing server dates get defaults. FechaCreacion falls back to now, and that
                // value is also what the polling query sends. FechaValidez falls back to five
                // minutes from now, which gives the code screen a 300-second polling budget.
                var args = new BizumQRCodigoViewModelArgs()
                {
                    Codigo = response.CodigoQr,
                    FechaCreacion = response.FechaCreacion ?? DateTime.Now,
                    FechaExpiracion = response.FechaValidez ?? DateTime.Now.AddMinutes(5),
                };
                // The code screen is pushed on top of this one, so its Close on expiry or back
                // lands here again.
                await _navigationService.Navigate<BizumQRCodigoViewModel, BizumQRCodigoViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }

        private bool CanExecuteGenerarCodigoCommand()
        {
            return true;
        }

        #endregion
    }

    public class BizumQRPagoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public BizumMovimientoViewModel DatosOperacion { get; set; }
        public string Referencia { get; set; }
    }

    /// <summary>
    /// Confirmation screen reached from a detected Pago movement. From here the user can view a
    /// summary or leave the flow.
    /// </summary>
    public class BizumQRPagoConfirmacionViewModel : BaseReturnableWizardViewModel<BizumQRPagoConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint { get { return true; } }
        public override bool UsarAspaParaCancelar { get { return true; } }

        public BizumQRPagoConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }

        #region VerResumenCommand

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand
        {
            get { return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => { await ExecuteVerResumenCommand(); }, () => { return CanExecuteVerResumenCommand(); })); }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Passes the operation data and reference through unchanged; the null-conditional
                // reads give null fields instead of throwing if no input was supplied.
                var args = new BizumQRPagoResumenViewModelArgs()
                {
                    DatosOperacion = InputParameter?.DatosOperacion,
                    Referencia = InputParameter?.Referencia
                };
                await _navigationService.Navigate<BizumQRPagoResumenViewModel, BizumQRPagoResumenViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
        #endregion

        #region IrAInicioCommand

        private IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand
        {
            get { return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => { await ExecuteIrAInicioCommand(); }, () => { return CanExecuteIrAInicioCommand(); })); }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// Back does not return to the code screen; it runs the same command as the home action and
        /// resets the presentation to the root view.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }

        public override async Task<bool> OnCancelRequested()
        {
            var result = await _navigationService.ChangePresentation(new RootViewPresentationHint());
            return result;
        }
        #endregion
    }

    public class BizumQRPagoResumenViewModelArgs : BaseViewModelArgs
    {
        public BizumMovimientoViewModel DatosOperacion { get; set; }
        public string Referencia { get; set; }
    }

    /// <summary>
    /// Read-only summary of a QR payment. It copies amount, concept, source account and reference
    /// from the args, and stamps the current date.
    /// </summary>
    public class BizumQRPagoResumenViewModel : BaseReturnableWizardViewModel<BizumQRPagoResumenViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint { get { return true; } }
        public override bool UsarAspaParaCancelar { get { return true; } }

        public BizumQRPagoResumenViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                Importe = InputParameter.DatosOperacion.Amount;
                Concepto = InputParameter.DatosOperacion.Concepto;
                CuentaOrigen = InputParameter.DatosOperacion.Cuenta;
                // The date is the moment the summary opens, not the operation date. Any '.' the
                // current culture writes in the abbreviated month is removed, and the text is
                // upper-cased, so a month shown as "abc." appears as "ABC".
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                Referencia = InputParameter.Referencia;
            }
            catch (Exception ex)
            {
                // Missing DatosOperacion throws here. Unlike the earlier screens, this error is
                // reported with navigateBack set to true.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally { IsBusy = false; }
        }

        #region Control

        private string _Fecha;
        public string Fecha
        {
            get { return _Fecha; }
            set { SetProperty(ref _Fecha, value); }
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            // The private setter means only Initialize can set the amount.
            private set { SetProperty(ref _importe, value); }
        }

        private string _Concepto;
        public string Concepto
        {
            get { return _Concepto; }
            set { SetProperty(ref _Concepto, value); }
        }

        private string _CuentaOrigen;
        public string CuentaOrigen
        {
            get { return _CuentaOrigen; }
            set { SetProperty(ref _CuentaOrigen, value); }
        }

        private string _Referencia;
        public string Referencia
        {
            get { return _Referencia; }
            set { SetProperty(ref _Referencia, value); }
        }
        #endregion

        #region IrAInicioCommand

        private IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand
        {
            get { return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => { await ExecuteIrAInicioCommand(); }, () => { return CanExecuteIrAInicioCommand(); })); }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        #endregion

        #region Auxiliares

        public override async Task<bool> OnCancelRequested()
        {
            var result = await _navigationService.ChangePresentation(new RootViewPresentationHint());
            return result;
        }

        public override Task OnBackNavigation()
        {
            // Back runs the home command, so it leads to the root view just like
            // OnCancelRequested.
            return IrAInicioCommand.ExecuteAsync();
        }

        #endregion
    }

    public class BizumQRSolicitudConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public BizumMovimientoViewModel DatosOperacion { get; set; }
        public string Referencia { get; set; }
    }

    /// <summary>
    /// Confirmation screen for a payment request. It builds a localized description around the
    /// amount and shows the beneficiary alias, and from here the user can open the request summary
    /// or go home.
    /// </summary>
    public class BizumQRSolicitudConfirmacionViewModel : BaseReturnableWizardViewModel<BizumQRSolicitudConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint { get { return true; } }
        public override bool UsarAspaParaCancelar { get { return true; } }

        public BizumQRSolicitudConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The localized "Descripcion" text is used as a composite format string with the
                // amount as its only argument, so it must contain no placeholder other than {0}.
                Descripcion = String.Format(GetLocalizedText("Descripcion"), InputParameter.DatosOperacion.Amount);
                Alias = InputParameter.DatosOperacion.AliasBeneficiario;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }

        private string _Descripcion;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { SetProperty(ref _Descripcion, value); }
        }

        private string _Alias;
        public string Alias
        {
            get { return _Alias; }
            set { SetProperty(ref _Alias, value); }
        }

        #region VerResumenCommand

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand
        {
            get { return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => { await ExecuteVerResumenCommand(); }, () => { return CanExecuteVerResumenCommand(); })); }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Operation data and reference are passed through unchanged to the request summary
                // screen.
                var args = new BizumQRSolicitudResumenViewModelArgs()
                {
                    DatosOperacion = InputParameter?.DatosOperacion,
                    Referencia = InputParameter?.Referencia
                };
                await _navigationService.Navigate<BizumQRSolicitudResumenViewModel, BizumQRSolicitudResumenViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
        #endregion

        #region IrAInicioCommand

        private IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand
        {
            get { return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => { await ExecuteIrAInicioCommand(); }, () => { return CanExecuteIrAInicioCommand(); })); }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        #endregion

        #region Auxiliares

        public override Task OnBackNavigation()
        {
            // Back leads to the root view through the home command, matching the cancel behaviour.
            return IrAInicioCommand.ExecuteAsync();
        }

        public override async Task<bool> OnCancelRequested()
        {
            var result = await _navigationService.ChangePresentation(new RootViewPresentationHint());
            return result;
        }

        #endregion
    }

    /// <summary>
    /// Args for the request detail screen. Fecha is the operation date taken from the detected QR
    /// movement, not the time the screen opened.
    /// </summary>
    public class BizumQRSolicitudDetalleViewModelArgs
    {
        public BizumMovimientoViewModel DatosOperacion { get; set; }
        public DateTime Fecha { get; set; }
        public string Referencia { get; set; }
    }

    /// <summary>
    /// Detail screen for a detected SolicitudPago. It shows alias, amount, account, concept and
    /// date, and then either moves on to the signature screen or goes back.
    /// </summary>
    public class BizumQRSolicitudDetalleViewModel : BaseReturnableWizardViewModel<BizumQRSolicitudDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint { get { return true; } }
        public override bool UsarAspaParaCancelar { get { return true; } }

        public BizumQRSolicitudDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                AliasBeneficiario = InputParameter.DatosOperacion.AliasBeneficiario;
                Importe = InputParameter.DatosOperacion.Amount;
                CuentaOrigen = InputParameter.DatosOperacion.Cuenta;
                Concepto = InputParameter.DatosOperacion.Concepto;
                // Numeric day/month/year formatting, so this date has no culture-dependent month
                // name, unlike the payment summary.
                Fecha = InputParameter.Fecha.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally { IsBusy = false; }
        }

        #region ConfirmarCommand

        private IMvxAsyncCommand _confirmarCommand;
        public IMvxAsyncCommand ConfirmarCommand
        {
            get { return _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(async () => { await ExecuteConfirmarCommand(); }, () => { return CanExecuteConfirmarCommand(); })); }
        }

        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                // Procesando is true only while navigation runs, and the finally block resets it
                // even when navigation throws.
                Procesando = true;

                // DatosOperacion is read null-safely, but Fecha and Referencia read InputParameter
                // directly, so a null input throws here and goes to HandleTalvotixError.
                var args = new BizumQRSolicitudFirmaViewModelArgs()
                {
                    DatosOperacion = InputParameter?.DatosOperacion,
                    Fecha = InputParameter.Fecha,
                    Referencia = InputParameter.Referencia,
                };
                await _navigationService.Navigate<BizumQRSolicitudFirmaViewModel, BizumQRSolicitudFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { Procesando = false; }
        }

        private bool CanExecuteConfirmarCommand()
        {
            return true;
        }

        #endregion

        #region Control

        private bool _procesando;
        public bool Procesando
        {
            get { return _procesando; }
            set { SetProperty(ref _procesando, value); }
        }

        private string _aliasBeneficiario;
        public string AliasBeneficiario
        {
            get { return _aliasBeneficiario; }
            set { SetProperty(ref _aliasBeneficiario, value); }
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            private set { SetProperty(ref _importe, value); }
        }

        private string _CuentaOrigen;
        public string CuentaOrigen
        {
            get { return _CuentaOrigen; }
            set { SetProperty(ref _CuentaOrigen, value); }
        }

        private string _Concepto;
        public string Concepto
        {
            get { return _Concepto; }
            set { SetProperty(ref _Concepto, value); }
        }

        private string _Fecha;
        public string Fecha
        {
            get { return _Fecha; }
            set { SetProperty(ref _Fecha, value); }
        }

        #endregion

        #region CancelarCommand

        private IMvxAsyncCommand _CancelarCommand;
        public IMvxAsyncCommand CancelarCommand
        {
            get { return _CancelarCommand ?? (_CancelarCommand = new MvxAsyncCommand(async () => { await ExecuteCancelarCommand(); }, () => { return CanExecuteCancelarCommand(); })); }
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Cancel uses the base class's back navigation directly, since this screen does
                // not override OnBackNavigation.
                await base.OnBackNavigation();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Args carrying the error text for a request error screen.
    /// </summary>
    public class BizumQRSolicitudErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }
    }
}
