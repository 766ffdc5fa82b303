/*
 * Runs the signing step of a contribution to a meta. Initialize calls InicializarOperacion, which
 * opens the operation with IOperativasMetasManager.IniciarAportacionEnMeta and keeps the response
 * in responseIniciar. On success it builds a FirmaIdentidadViewModel from the returned signing URL
 * and hands it this class's FirmarCommand and ReenviarSMSCommand. When the user signs, the result
 * and responseIniciar.IdOperacion form a FinalizarOperacionRequest: an accepted signature clears
 * private data and opens the confirmation screen, any other state opens the error screen, and a
 * FirmaIdentidadException passes the finish call to the signing view model. responseIniciar
 * therefore has to be set before any signing command runs.
 */
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the selections from the detail step and the operation date as text; the Flat value
    /// read from it is inherited through BaseViewModelArgs.
    /// </summary>
    public class AportacionExtraordinariaMetaFirmaViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel CuentaSeleccionada { get; set; }
        public AmountViewModel Importe { get; set; }
        public MetaItemViewModel Meta { get; set; }

        public string FechaOperacion { get; set; }
    }

    public class AportacionExtraordinariaMetaFirmaViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaMetaFirmaViewModelArgs>
    {
        #region Propiedades
        
        /// <summary>
        /// Written by InicializarOperacion and read by both finish paths for IdOperacion, which
        /// ties each finish request to the operation that was started.
        /// </summary>
        private IniciarAportacionEnMetaResponse responseIniciar;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Stays null until the start call succeeds, and CanExecuteFirmarCommand reports false
        /// while it is null.
        /// </summary>
        private FirmaIdentidadViewModel _firma;

        #endregion

        #region Constructores
        public AportacionExtraordinariaMetaFirmaViewModel()
        {
        }
        #endregion

        #region Metodos
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await InicializarOperacion();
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
        #endregion

        #region Binding

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        #endregion

        #region Commands
        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // On a null result nothing is finalized and only the finally block runs.
                OperacionFirmaFinalizar resultadoFirma 
                    = await Firma.Firmar();
                if (resultadoFirma != null)
                {
                    await OnFinalizarFirmarOk(resultadoFirma);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // This catch has to stay above the general Exception catch, because C# rejects a
                // catch clause that an earlier one already covers. The failed signature still
                // carries an error code, text, second factor and token, so a finish request is
                // built from them for the same operation. The finish call is wrapped in a lambda
                // and given to Firma.OnFinalizarFirmarError instead of being awaited here.
                _log.LogDebug("Error firmando " + ex.Message);
                IOperativasMetasManager _operativassMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };

                await Firma.OnFinalizarFirmarError(() => _operativassMetasManager.FinalizarAportacionEnMeta(request), Title);

                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Enabled only once Firma exists and its own CanExecuteFirmar agrees.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return 
                Firma != null
                && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Creates both responseIniciar and Firma, so it must complete before any signing command
        /// runs. A manager exception is not caught here: it reaches the caller, which in Initialize
        /// is HandleTalvotixError.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var reqIniciar = new IniciarAportacionEnMetaRequest();

            reqIniciar.CuentaOrigen = InputParameter?.CuentaSeleccionada.NumCuenta;
            reqIniciar.IdMeta = InputParameter.Meta.Id;
            reqIniciar.ImporteAportacion = Convert.ToDecimal(InputParameter?.Importe.Amount);
            // The user name comes from the global App.Usuario, not from the input parameter.
            reqIniciar.NombreUsuario = App.Usuario.NombreCompleto;

            var manager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            responseIniciar = await manager.IniciarAportacionEnMeta(reqIniciar);

            // On an error response the error screen opens and Firma stays null, so the signing
            // command remains disabled.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<AportacionExtraordinariaMetaErrorViewModel>();
            }
            else
            {
                // Only the error flag, message and signing URL reach the signing view model, and
                // Error is always false in this branch.
                var respIniciarFirma = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma,
                };
                Firma = FirmaIdentidadViewModel.GetInstance(respIniciarFirma, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The commands are wired before InicializarFirma, so they are in place when the
                // signing view model starts. Its buttons then run this class's handlers, which
                // rely on responseIniciar.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Public, and resets IsBusy in its own finally, so the busy state is cleared even when
        /// this is called outside FirmarCommand. Errors, including a failing finish call, go to
        /// HandleTalvotixError.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                try
                {
                    IOperativasMetasManager _operativassMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                    var request = new FinalizarOperacionRequest()
                    {
                        ErrorCode = operacionFirmaFinalizar.ErrorCode,
                        ErrorText = operacionFirmaFinalizar.ErrorText,
                        OperacionId = responseIniciar.IdOperacion.ToString(),
                        SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                        Token = operacionFirmaFinalizar.FirmaToken
                    };
                    var finalizarResponse = await _operativassMetasManager.FinalizarAportacionEnMeta(request);

                    // Any EstadoFirma other than Aceptada leads to the error screen, not only an
                    // explicit rejection.
                    if (finalizarResponse.EstadoFirma == EstadoFirmaAportacionEnMeta.Aceptada)
                    {
                        // Runs only after acceptance and before the arguments below are built, so
                        // if building them throws, the private data and the cached 'cuentas.txt'
                        // entry are already cleared.
                        var fileService = Mvx.IoCProvider.Resolve<IFileService>();
                        fileService.DeletePrivateData();
                        await Mvx.IoCProvider.Resolve<ICacheService>().ClearPrivateData("cuentas.txt");

                        // FechaOperacion is the string received from the detail step, not a new
                        // date. new Guid throws if IdOperacion does not form a valid Guid; the
                        // same value goes as text into the finish request.
                        var viewModelArgs = new AportacionExtraordinariaMetaConfirmacionViewModelArgs()
                        {
                            Flat = InputParameter?.Flat,
                            CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                            Importe = InputParameter?.Importe,
                            Meta = InputParameter?.Meta,
                            FechaOperacion = InputParameter?.FechaOperacion,
                            IdOperacion = new Guid(responseIniciar.IdOperacion)
                        };

                        await _navigationService.Navigate<AportacionExtraordinariaMetaConfirmacionViewModel, AportacionExtraordinariaMetaConfirmacionViewModelArgs>(viewModelArgs);
                    }
                    else
                    {
                        await _navigationService.Navigate<AportacionExtraordinariaMetaErrorViewModel>();
                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Clave Firma
        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get { return visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand); }
        }
        /// <summary>
        /// Flips the flag on each run; it starts false, so the first run sets it to true.
        /// </summary>
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get { return visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand); }
        }
        /// <summary>
        /// Same toggle for ClaveSMSVisible; the two flags change independently.
        /// </summary>
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set { SetProperty(ref claveSMSVisible, value); }
        }

        #endregion

        #region Commands SMS
        private IMvxAsyncCommand _reenviarSMSCommand;
        /// <summary>
        /// Handed to Firma in InicializarOperacion, so the signing view model's resend action runs
        /// this method.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get => _reenviarSMSCommand ??= new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), () => CanExecuteReenviarSMSCommand());
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);

                await Firma.ReenviarSMS();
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

        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        #endregion
    }
}
